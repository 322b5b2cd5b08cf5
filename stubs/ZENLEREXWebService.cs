// 替身：应用服务器的 Web 服务。不做核销，只打印收到的请求，拒绝不是日期的截止日期。
using System;
using System.Data;

namespace ZENLEREX.Win.Common
{
    public class ZENLEREXWebService
    {
        public bool Execute(DataSet inDataSet, ref DataSet outDataSet)
        {
            bool ok = true;
            DateTime d;
            Console.WriteLine(inDataSet.DataSetName);
            foreach (DataRow r in inDataSet.Tables["QueryCondition"].Rows)
            {
                Console.WriteLine(r["Field"] + "=" + r["Value"]);
                ok &= !r["Field"].Equals("EndDate") || DateTime.TryParse(r["Value"].ToString(), out d);
            }
            if (ok) return true;
            outDataSet.Tables.Add("Exception").Columns.Add("Message");
            outDataSet.Tables[0].Rows.Add("截止日期不是日期！");
            return false;
        }
    }
}

/*
 * Starts the Windows Forms application on the Ar_AutoCancelQc form and holds shared helpers: an
 * empty DataSet named after a server operation, a message box title, one shared web service
 * instance, and a thin MessageBox wrapper.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZENLEREX.Win.Common
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ZENLEREX.Client.Ar.Ar_AutoCancelQc());
        }
    }

    public class AccessDataSet
    {
        //发给应用服务器的数据集，以服务器操作命名
        public DataSet CreatInDataSet(string operation)
        {
            return new DataSet(operation);
        }
    }

    public static class StaticVariable
    {
        public static string MessageBoxTitle = "提示";
        /// <summary>
        /// Created when StaticVariable is first used, then shared by every caller.
        /// </summary>
        public static ZENLEREXWebService sZENLEREXWebService = new ZENLEREXWebService();
    }

    public static class MessageWindow
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

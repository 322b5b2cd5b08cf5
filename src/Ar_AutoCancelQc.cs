/*
 * Collects query conditions for automatic write-off of receivables, then sends them to a web
 * service and reports the result. InitializeComponent shows the inherited OK and Default buttons
 * and wires them to local handlers. Default restores the input controls' defaults. OK first
 * validates the conditions, then sends a copy of the QueryCondition table with a request DataSet
 * and shows either a completion message or the returned error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ZENLEREX.Win.Frm;
using ZENLEREX.Win.Common;

namespace ZENLEREX.Client.Ar
{
    /// <summary>
    /// 应收账款模块自动核销查询条件输入窗口
    /// </summary>
	public class Ar_AutoCancelQc : FrmQueryConditionInput
    {
        /// <summary>
        /// 设计器必须的变量
        /// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run here so both buttons are visible and wired before the form
		/// is shown.
		/// </summary>
		public Ar_AutoCancelQc()
		{
            InitializeComponent();
        }

        /// <summary>
        /// 正确的清理所有正在使用的资源
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) components.Dispose();				
			}
			base.Dispose(disposing);
		}

        #region Windows 窗体
		private void InitializeComponent()
		{
            this.SuspendLayout();         
            //OkButton
            this.OkButton.Visible = true;
            this.OkButton.Click += new EventHandler(OkButton_Click);

            //DefaultButton
            this.DefaultButton.Visible = true;
            this.DefaultButton.Click += new EventHandler(DefaultButton_Click);

            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(346, 229);
            
            this.Controls.AddRange(new Control[] {
                this.OkButton,
                this.DefaultButton
            });
            this.InputControlsStylesCode = "Ar_AutoCancelQuery";
            this.Name = "Ar_AutoCancelQc";
            this.ResumeLayout(false);
        }
		#endregion

		private void DefaultButton_Click(object sender, System.EventArgs e)
		{
            //恢复输入控件的默认值
            this.InputControlResume();
        }

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            //检验是否可以发送查询?
            if (this.CreateQueryConditionString())
            {
                //定义Dataset
                DataSet sDataSet = new AccessDataSet().CreatInDataSet("Ar_AutoCancel_DisPosalOperation");

                //组织Web服务需要的in表                
                DataTable inQueryCondition = this.QueryCondition.Tables["QueryCondition"].Copy();
                // A copy is added because a DataTable can belong to only one DataSet, and the
                // original stays in QueryCondition.
                sDataSet.Tables.Add(inQueryCondition);

                DataSet outDataSet = new DataSet();

                // When Execute returns false, the error text comes from the Message column of the
                // first row of outDataSet's Exception table.
                if (StaticVariable.sZENLEREXWebService.Execute(sDataSet, ref outDataSet))
                {
                    //弹出完成信息
                    ZENLEREX.Win.Common.MessageWindow.Show(
                        "自动核销完毕！",
                        StaticVariable.MessageBoxTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                else
                {
                    //弹出错误信息
                    ZENLEREX.Win.Common.MessageWindow.Show(
                        outDataSet.Tables["Exception"].Rows[0]["Message"].ToString().Trim(),
                        StaticVariable.MessageBoxTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                //释放资源
                sDataSet.Dispose();
            }
        }
	}
}

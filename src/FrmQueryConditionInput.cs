/*
 * Base form that builds labelled text boxes from one named table of InputControlsStyles.xml and
 * fills them with defaults. It later checks their trimmed values and turns them into a one-table
 * QueryCondition DataSet. Subclasses must set InputControlsStylesCode before calling
 * InputControlResume or CreateQueryConditionString, because both read the style table it loads.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZENLEREX.Win.Common;

namespace ZENLEREX.Win.Frm
{
    //查询条件输入窗口基类
    public class FrmQueryConditionInput : Form
    {
        //子类显示并加入 Controls
        protected Button OkButton = new Button { Text = "确定", Visible = false, Left = 90, Top = 190 };
        protected Button DefaultButton = new Button { Text = "默认", Visible = false, Left = 180, Top = 190 };
        protected DataSet QueryCondition;
        /// <summary>
        /// Null until InputControlsStylesCode is set; rows need Caption, Field, Default and
        /// Required columns.
        /// </summary>
        private DataTable style;

        //按样式代码从样式文件生成输入控件
        protected string InputControlsStylesCode
        {
            set
            {
                DataSet styles = new DataSet();
                // Read from the application base directory, not the working directory.
                styles.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InputControlsStyles.xml"));
                // An unknown table name gives null here, so the loop below throws.
                this.style = styles.Tables[value];
                // Rows sit 30 pixels apart: the third box is at top 80, its label at 83.
                int top = 20;
                foreach (DataRow r in this.style.Rows)
                {
                    this.Controls.Add(new Label { Text = r["Caption"].ToString(), Left = 20, Top = top + 3 });
                    // The box is named after its field, which is how the other two methods find it
                    // in Controls.
                    this.Controls.Add(new TextBox { Name = r["Field"].ToString(), Left = 120, Top = top, Width = 180 });
                    top += 30;
                }
                this.InputControlResume();
            }
        }

        //恢复输入控件的默认值
        protected void InputControlResume()
        {
            foreach (DataRow r in this.style.Rows)
                this.Controls[r["Field"].ToString()].Text = r["Default"].ToString();
        }

        //检验输入，生成查询条件表 QueryCondition
        protected bool CreateQueryConditionString()
        {
            DataTable t = new DataTable("QueryCondition");
            t.Columns.Add("Field");
            t.Columns.Add("Value");
            foreach (DataRow r in this.style.Rows)
            {
                string v = this.Controls[r["Field"].ToString()].Text.Trim();
                // Only a blank value whose Required is exactly "1" stops here; for example " "
                // trims to "" and fails, while optional blanks are kept.
                if (v == "" && r["Required"].ToString() == "1")
                {
                    MessageWindow.Show("请输入" + r["Caption"] + "！", StaticVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                t.Rows.Add(r["Field"], v);
            }
            // Replaced only after every field passes, so a failed check keeps the earlier
            // condition.
            this.QueryCondition = new DataSet();
            this.QueryCondition.Tables.Add(t);
            return true;
        }
    }
}

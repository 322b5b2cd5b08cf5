/*
 * xUnit tests drive the Ar_AutoCancelQc form through its buttons and check what reaches the web
 * service stub and what message box text appears. Click fills CustomerCode and EndDate, points the
 * console at sent, then clicks a button by caption while a timer records and closes any message
 * box.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENLEREX.Client.Ar;

public class Tests
{
    /// <summary>
    /// xUnit builds a new instance per test, so each starts with a fresh form and empty captures.
    /// </summary>
    Ar_AutoCancelQc f = new Ar_AutoCancelQc();
    StringWriter sent = new StringWriter();
    string shown = "";

    // 填入输入并点击按钮，记下并关闭弹出的消息框
    void Click(string button, string customer, string endDate)
    {
        Console.SetOut(this.sent);
        this.f.Show();
        this.f.Controls["CustomerCode"].Text = customer;
        this.f.Controls["EndDate"].Text = endDate;
        Timer t = new Timer { Interval = 200 };
        t.Tick += (s, e) =>
        {
            // The newest open form is taken as the message box; while only the test form is open,
            // nothing happens.
            Form box = Application.OpenForms[Application.OpenForms.Count - 1];
            if (box == this.f) return;
            this.shown += box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Close();
        };
        t.Start();
        // The modal message box keeps pumping messages, so the timer can close it during the
        // click.
        this.f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        t.Stop();
    }

    [Fact]
    public void OkSendsCondition()
    {
        Click("确定", " C001 ", "2026-12-31");
        // The operation name comes first, then each field with its value trimmed.
        Assert.Equal("Ar_AutoCancel_DisPosalOperation\nCustomerCode=C001\nEndDate=2026-12-31\n", this.sent.ToString().Replace("\r", ""));
        Assert.Equal("自动核销完毕！", this.shown);
    }

    [Fact]
    public void DefaultRestoresInputs()
    {
        Click("默认", "C001", "2026-12-31");
        Assert.Equal("", this.f.Controls["CustomerCode"].Text + this.f.Controls["EndDate"].Text);
        Assert.Equal("", this.sent.ToString() + this.shown);
    }

    [Fact]
    public void EmptyEndDateSendsNothing()
    {
        // A blank end date is refused before anything reaches the service.
        Click("确定", "C001", " ");
        Assert.Equal("", this.sent.ToString());
        Assert.Equal("请输入截止日期！", this.shown);
    }

    [Fact]
    public void RefusedEndDateShowsError()
    {
        Click("确定", "", "abc");
        Assert.Equal("截止日期不是日期！", this.shown);
    }
}

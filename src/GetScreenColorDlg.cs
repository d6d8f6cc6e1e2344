using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorUtil
{
    /// <summary>
    /// 拾取屏幕点颜色前的提示对话框
    /// </summary>
    public class GetScreenColorDlg : Form
    {
        public DialogResult dialogResult = DialogResult.Cancel;
        public bool isClose = false;

        private Label labelMsg;
        private CheckBox checkBoxNoPrompt;
        private Button btnOK;
        private Button btnCancel;

        public GetScreenColorDlg(Form1 form1)
        {
            InitializeComponent();
            this.Icon = form1.Icon;
            this.labelMsg.Text = "点击“确定”后开始拾取颜色：移动鼠标到屏幕上任意位置，“新颜色”即为鼠标所在点的颜色。\r\n\r\n"
                + "停止拾取：按鼠标中键，或再次点击“拾取屏幕点颜色”按钮，或按快捷键" + ConfigInfo.strScreenKey + "。";
            this.checkBoxNoPrompt.Checked = ConfigInfo.isNoPrompt;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.dialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.dialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void checkBoxNoPrompt_CheckedChanged(object sender, EventArgs e)
        {
            ConfigInfo.isNoPrompt = this.checkBoxNoPrompt.Checked;
        }

        private void GetScreenColorDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.isClose = true;
        }

        private void InitializeComponent()
        {
            this.labelMsg = new System.Windows.Forms.Label();
            this.checkBoxNoPrompt = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelMsg
            //
            this.labelMsg.Location = new System.Drawing.Point(12, 12);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(320, 80);
            this.labelMsg.TabIndex = 0;
            //
            // checkBoxNoPrompt
            //
            this.checkBoxNoPrompt.AutoSize = true;
            this.checkBoxNoPrompt.Location = new System.Drawing.Point(14, 104);
            this.checkBoxNoPrompt.Name = "checkBoxNoPrompt";
            this.checkBoxNoPrompt.TabIndex = 3;
            this.checkBoxNoPrompt.Text = "不再提示";
            this.checkBoxNoPrompt.CheckedChanged += new System.EventHandler(this.checkBoxNoPrompt_CheckedChanged);
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(176, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(257, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // GetScreenColorDlg
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 135);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.checkBoxNoPrompt);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetScreenColorDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "拾取屏幕点颜色";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GetScreenColorDlg_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

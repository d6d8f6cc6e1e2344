using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorUtil
{
    /// <summary>
    /// 发现新版本时的提示窗口
    /// </summary>
    public class UpdateForm : Form
    {
        private UpdateInfo updateInfo;

        private Label labelVersion;
        private TextBox textBoxNotes;
        private Button btnUpdate;
        private Button btnIgnore;
        private Button btnLater;

        public UpdateForm(Form1 form1)
        {
            InitializeComponent();
            this.Icon = form1.Icon;
        }

        public void initUpdateInfo(UpdateInfo updateInfo)
        {
            this.updateInfo = updateInfo;
            this.labelVersion.Text = "当前版本：" + ConfigInfo.version + "    最新版本：" + updateInfo.version.Trim();
            this.textBoxNotes.Text = updateInfo.notes;
        }

        // 立即更新：打开下载地址
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(updateInfo.url);
            }
            catch
            {
                MessageBox.Show("抱歉，出现错误！", "错误提示");
            }
            this.Close();
        }

        // 忽略此版本：启动时不再提示这个版本
        private void btnIgnore_Click(object sender, EventArgs e)
        {
            ConfigInfo.ignoreVersion = updateInfo.version.Trim();
            this.Close();
        }

        private void btnLater_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelVersion = new System.Windows.Forms.Label();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.btnLater = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // labelVersion
            //
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(12, 12);
            this.labelVersion.Name = "labelVersion";
            //
            // textBoxNotes
            //
            this.textBoxNotes.Location = new System.Drawing.Point(12, 34);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ReadOnly = true;
            this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotes.Size = new System.Drawing.Size(336, 140);
            this.textBoxNotes.TabIndex = 3;
            //
            // btnUpdate
            //
            this.btnUpdate.Location = new System.Drawing.Point(12, 184);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "立即更新";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            //
            // btnIgnore
            //
            this.btnIgnore.Location = new System.Drawing.Point(130, 184);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(100, 23);
            this.btnIgnore.TabIndex = 1;
            this.btnIgnore.Text = "忽略此版本";
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            //
            // btnLater
            //
            this.btnLater.Location = new System.Drawing.Point(248, 184);
            this.btnLater.Name = "btnLater";
            this.btnLater.Size = new System.Drawing.Size(100, 23);
            this.btnLater.TabIndex = 2;
            this.btnLater.Text = "以后再说";
            this.btnLater.Click += new System.EventHandler(this.btnLater_Click);
            //
            // UpdateForm
            //
            this.CancelButton = this.btnLater;
            this.ClientSize = new System.Drawing.Size(360, 219);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textBoxNotes);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnLater);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发现新版本";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorUtil
{
    /// <summary>
    /// 程序设置和关于信息
    /// </summary>
    public class ConfigDlg : Form
    {
        private Form1 form1;

        private CheckBox checkBoxAutoCheckUpdate;
        private CheckBox checkBoxNoPrompt;
        private CheckBox checkBoxScreenKey;
        private CheckBox checkBoxScreenshotKey;
        private CheckBox checkBoxOpenWinKey;
        private CheckBox checkBoxCaptureCursor;
        private Label labelImage;
        private ComboBox comboBoxImage;
        private Label labelViewColorMode;
        private ComboBox comboBoxViewColorMode;
        private Label labelNotifyIcon;
        private ComboBox comboBoxNotifyIcon;
        private Label labelHistoryCount;
        private NumericUpDown numericHistoryCount;
        private Label labelVersion;
        private LinkLabel linkLabelWeb;
        private Button btnOK;
        private Button btnCancel;
        private Button btnDefault;
        private Button btnCheckUpdate;
        private Button btnRestoreCursor;

        public ConfigDlg(Form1 form1)
        {
            this.form1 = form1;
            InitializeComponent();
            this.Icon = form1.Icon;
            this.checkBoxScreenKey.Text = "拾取颜色快捷键" + ConfigInfo.strScreenKey;
            this.checkBoxScreenshotKey.Text = "屏幕截图快捷键" + ConfigInfo.strScreenshotKey;
            this.checkBoxOpenWinKey.Text = "显示窗口快捷键" + ConfigInfo.strOpenWinKey;
            this.numericHistoryCount.Maximum = ConfigInfo.historyColorListMaxCountLimit;
            this.labelVersion.Text = "颜色工具 版本：" + ConfigInfo.version;
            this.linkLabelWeb.Text = ConfigInfo.webUrl;
            loadConfig();
        }

        /// <summary>
        /// 显示当前配置
        /// </summary>
        private void loadConfig()
        {
            this.checkBoxAutoCheckUpdate.Checked = ConfigInfo.isAutoCheckUpdate;
            this.checkBoxNoPrompt.Checked = ConfigInfo.isNoPrompt;
            this.checkBoxScreenKey.Checked = ConfigInfo.isScreenKey;
            this.checkBoxScreenshotKey.Checked = ConfigInfo.isScreenshotKey;
            this.checkBoxOpenWinKey.Checked = ConfigInfo.isOpenWinKey;
            this.checkBoxCaptureCursor.Checked = ConfigInfo.isCaptureCursor;
            this.comboBoxImage.Text = ConfigInfo.image;
            this.comboBoxViewColorMode.SelectedIndex = ConfigInfo.viewColorModeIndex;
            this.comboBoxNotifyIcon.SelectedIndex = ConfigInfo.notifyIcon;
            this.numericHistoryCount.Value = ConfigInfo.historyColorListMaxCount;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ConfigInfo.isAutoCheckUpdate = this.checkBoxAutoCheckUpdate.Checked;
            ConfigInfo.isNoPrompt = this.checkBoxNoPrompt.Checked;
            ConfigInfo.isScreenKey = this.checkBoxScreenKey.Checked;
            ConfigInfo.isScreenshotKey = this.checkBoxScreenshotKey.Checked;
            ConfigInfo.isOpenWinKey = this.checkBoxOpenWinKey.Checked;
            ConfigInfo.isCaptureCursor = this.checkBoxCaptureCursor.Checked;
            ConfigInfo.image = this.comboBoxImage.Text;
            ConfigInfo.viewColorModeIndex = this.comboBoxViewColorMode.SelectedIndex;
            ConfigInfo.notifyIcon = this.comboBoxNotifyIcon.SelectedIndex;
            ConfigInfo.historyColorListMaxCount = (int)this.numericHistoryCount.Value;
            ConfigInfo.checkHistoryColorListMaxCount();
            form1.updateNotifyIcon();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            form1.setDefaultConfig();
            loadConfig();
        }

        private void btnCheckUpdate_Click(object sender, EventArgs e)
        {
            form1.checkUpdate(false);
        }

        private void btnRestoreCursor_Click(object sender, EventArgs e)
        {
            form1.setSystemArrowCursor();
        }

        private void linkLabelWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(ConfigInfo.webUrl);
            }
            catch
            {
                MessageBox.Show("抱歉，出现错误！", "错误提示");
            }
        }

        private void InitializeComponent()
        {
            this.checkBoxAutoCheckUpdate = new System.Windows.Forms.CheckBox();
            this.checkBoxNoPrompt = new System.Windows.Forms.CheckBox();
            this.checkBoxScreenKey = new System.Windows.Forms.CheckBox();
            this.checkBoxScreenshotKey = new System.Windows.Forms.CheckBox();
            this.checkBoxOpenWinKey = new System.Windows.Forms.CheckBox();
            this.checkBoxCaptureCursor = new System.Windows.Forms.CheckBox();
            this.labelImage = new System.Windows.Forms.Label();
            this.comboBoxImage = new System.Windows.Forms.ComboBox();
            this.labelViewColorMode = new System.Windows.Forms.Label();
            this.comboBoxViewColorMode = new System.Windows.Forms.ComboBox();
            this.labelNotifyIcon = new System.Windows.Forms.Label();
            this.comboBoxNotifyIcon = new System.Windows.Forms.ComboBox();
            this.labelHistoryCount = new System.Windows.Forms.Label();
            this.numericHistoryCount = new System.Windows.Forms.NumericUpDown();
            this.labelVersion = new System.Windows.Forms.Label();
            this.linkLabelWeb = new System.Windows.Forms.LinkLabel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnCheckUpdate = new System.Windows.Forms.Button();
            this.btnRestoreCursor = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericHistoryCount)).BeginInit();
            this.SuspendLayout();
            //
            // checkBoxAutoCheckUpdate
            //
            this.checkBoxAutoCheckUpdate.AutoSize = true;
            this.checkBoxAutoCheckUpdate.Location = new System.Drawing.Point(16, 14);
            this.checkBoxAutoCheckUpdate.Name = "checkBoxAutoCheckUpdate";
            this.checkBoxAutoCheckUpdate.TabIndex = 0;
            this.checkBoxAutoCheckUpdate.Text = "启动时自动检查更新";
            //
            // checkBoxNoPrompt
            //
            this.checkBoxNoPrompt.AutoSize = true;
            this.checkBoxNoPrompt.Location = new System.Drawing.Point(16, 38);
            this.checkBoxNoPrompt.Name = "checkBoxNoPrompt";
            this.checkBoxNoPrompt.TabIndex = 1;
            this.checkBoxNoPrompt.Text = "拾取颜色前不再提示";
            //
            // checkBoxScreenKey
            //
            this.checkBoxScreenKey.AutoSize = true;
            this.checkBoxScreenKey.Location = new System.Drawing.Point(16, 62);
            this.checkBoxScreenKey.Name = "checkBoxScreenKey";
            this.checkBoxScreenKey.TabIndex = 2;
            //
            // checkBoxScreenshotKey
            //
            this.checkBoxScreenshotKey.AutoSize = true;
            this.checkBoxScreenshotKey.Location = new System.Drawing.Point(16, 86);
            this.checkBoxScreenshotKey.Name = "checkBoxScreenshotKey";
            this.checkBoxScreenshotKey.TabIndex = 3;
            //
            // checkBoxOpenWinKey
            //
            this.checkBoxOpenWinKey.AutoSize = true;
            this.checkBoxOpenWinKey.Location = new System.Drawing.Point(16, 110);
            this.checkBoxOpenWinKey.Name = "checkBoxOpenWinKey";
            this.checkBoxOpenWinKey.TabIndex = 4;
            //
            // checkBoxCaptureCursor
            //
            this.checkBoxCaptureCursor.AutoSize = true;
            this.checkBoxCaptureCursor.Location = new System.Drawing.Point(16, 134);
            this.checkBoxCaptureCursor.Name = "checkBoxCaptureCursor";
            this.checkBoxCaptureCursor.TabIndex = 5;
            this.checkBoxCaptureCursor.Text = "截图包含鼠标指针";
            //
            // labelImage
            //
            this.labelImage.AutoSize = true;
            this.labelImage.Location = new System.Drawing.Point(14, 165);
            this.labelImage.Name = "labelImage";
            this.labelImage.Text = "截图保存格式:";
            //
            // comboBoxImage
            //
            this.comboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImage.Items.AddRange(new object[] { "bmp", "jpg", "png", "gif" });
            this.comboBoxImage.Location = new System.Drawing.Point(120, 161);
            this.comboBoxImage.Name = "comboBoxImage";
            this.comboBoxImage.Size = new System.Drawing.Size(80, 20);
            this.comboBoxImage.TabIndex = 6;
            //
            // labelViewColorMode
            //
            this.labelViewColorMode.AutoSize = true;
            this.labelViewColorMode.Location = new System.Drawing.Point(14, 193);
            this.labelViewColorMode.Name = "labelViewColorMode";
            this.labelViewColorMode.Text = "拾取颜色方式:";
            //
            // comboBoxViewColorMode
            //
            this.comboBoxViewColorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxViewColorMode.Items.AddRange(new object[] { "新颜色跟随鼠标，显示浮动窗口", "只显示浮动窗口，停止时设置新颜色", "新颜色跟随鼠标，不显示浮动窗口" });
            this.comboBoxViewColorMode.Location = new System.Drawing.Point(120, 189);
            this.comboBoxViewColorMode.Name = "comboBoxViewColorMode";
            this.comboBoxViewColorMode.Size = new System.Drawing.Size(220, 20);
            this.comboBoxViewColorMode.TabIndex = 7;
            //
            // labelNotifyIcon
            //
            this.labelNotifyIcon.AutoSize = true;
            this.labelNotifyIcon.Location = new System.Drawing.Point(14, 221);
            this.labelNotifyIcon.Name = "labelNotifyIcon";
            this.labelNotifyIcon.Text = "托盘图标:";
            //
            // comboBoxNotifyIcon
            //
            this.comboBoxNotifyIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNotifyIcon.Items.AddRange(new object[] { "不显示托盘图标", "最小化到托盘", "关闭到托盘", "最小化和关闭都到托盘" });
            this.comboBoxNotifyIcon.Location = new System.Drawing.Point(120, 217);
            this.comboBoxNotifyIcon.Name = "comboBoxNotifyIcon";
            this.comboBoxNotifyIcon.Size = new System.Drawing.Size(220, 20);
            this.comboBoxNotifyIcon.TabIndex = 8;
            //
            // labelHistoryCount
            //
            this.labelHistoryCount.AutoSize = true;
            this.labelHistoryCount.Location = new System.Drawing.Point(14, 249);
            this.labelHistoryCount.Name = "labelHistoryCount";
            this.labelHistoryCount.Text = "颜色记录条数:";
            //
            // numericHistoryCount
            //
            this.numericHistoryCount.Location = new System.Drawing.Point(120, 245);
            this.numericHistoryCount.Minimum = 1;
            this.numericHistoryCount.Name = "numericHistoryCount";
            this.numericHistoryCount.Size = new System.Drawing.Size(80, 21);
            this.numericHistoryCount.TabIndex = 9;
            //
            // labelVersion
            //
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(14, 281);
            this.labelVersion.Name = "labelVersion";
            //
            // linkLabelWeb
            //
            this.linkLabelWeb.AutoSize = true;
            this.linkLabelWeb.Location = new System.Drawing.Point(14, 303);
            this.linkLabelWeb.Name = "linkLabelWeb";
            this.linkLabelWeb.TabIndex = 10;
            this.linkLabelWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeb_LinkClicked);
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(184, 332);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(265, 332);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnDefault
            //
            this.btnDefault.Location = new System.Drawing.Point(240, 10);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(100, 23);
            this.btnDefault.TabIndex = 13;
            this.btnDefault.Text = "恢复默认";
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            //
            // btnCheckUpdate
            //
            this.btnCheckUpdate.Location = new System.Drawing.Point(240, 39);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(100, 23);
            this.btnCheckUpdate.TabIndex = 14;
            this.btnCheckUpdate.Text = "检查更新";
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            //
            // btnRestoreCursor
            //
            this.btnRestoreCursor.Location = new System.Drawing.Point(240, 68);
            this.btnRestoreCursor.Name = "btnRestoreCursor";
            this.btnRestoreCursor.Size = new System.Drawing.Size(100, 23);
            this.btnRestoreCursor.TabIndex = 15;
            this.btnRestoreCursor.Text = "恢复鼠标指针";
            this.btnRestoreCursor.Click += new System.EventHandler(this.btnRestoreCursor_Click);
            //
            // ConfigDlg
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(356, 367);
            this.Controls.Add(this.checkBoxAutoCheckUpdate);
            this.Controls.Add(this.checkBoxNoPrompt);
            this.Controls.Add(this.checkBoxScreenKey);
            this.Controls.Add(this.checkBoxScreenshotKey);
            this.Controls.Add(this.checkBoxOpenWinKey);
            this.Controls.Add(this.checkBoxCaptureCursor);
            this.Controls.Add(this.labelImage);
            this.Controls.Add(this.comboBoxImage);
            this.Controls.Add(this.labelViewColorMode);
            this.Controls.Add(this.comboBoxViewColorMode);
            this.Controls.Add(this.labelNotifyIcon);
            this.Controls.Add(this.comboBoxNotifyIcon);
            this.Controls.Add(this.labelHistoryCount);
            this.Controls.Add(this.numericHistoryCount);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.linkLabelWeb);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCheckUpdate);
            this.Controls.Add(this.btnRestoreCursor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "程序设置";
            ((System.ComponentModel.ISupportInitialize)(this.numericHistoryCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ColorUtil
{
    public class Form1 : Form
    {
        private KeyboardHook kh;
        private MouseHook mh;
        private GetScreenColorDlg getScreenColorDlg;

        private int oldMousePositionX;
        private int oldMousePositionY;
        private Panel pnlOldColor;
        private Button btnDefault;
        private ColorDialog colorDialog1;
        private Panel pnlNewColor;
        private Label label1;
        private Label label2;
        private Button btnNewColor;
        private Panel pnlCurrentColor;
        private Label label3;
        private Label label4;
        private TextBox currentR;
        private Label label5;
        private TextBox currentG;
        private Label label6;
        private TextBox currentB;
        private Label label7;
        private TextBox currentColor;
        private Label label8;
        private TextBox oldR;
        private Label label9;
        private TextBox oldG;
        private Label label10;
        private TextBox oldB;
        private Label label11;
        private TextBox oldColor;
        private Label label12;
        private TextBox currentA;
        private Button btnCopy;
        private Label label13;
        private TextBox oldA;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private TextBox newR;
        private TextBox newA;
        private TextBox newG;
        private TextBox newB;
        private Label label18;
        private TextBox newColor;
        private Panel pnlCurrentBack;
        private Panel pnlOldBack;
        private Panel pnlNewBack;
        private Button btnExchange;
        private ToolTip toolTip1;
        private Button btnScreen;
        private Button btnClose;
        private CheckBox checkBoxA;
        private Label labelSpe;
        private TextBox textBoxSpe;
        private Button btnScreenshot;
        private Button btnHistory;

        /// <summary>
        /// OCR_NORMAL is the id of the standard arrow cursor. SPIF_SENDWININICHANGE broadcasts the
        /// setting change to other windows.
        /// </summary>
        public const uint OCR_NORMAL = 32512;
        public const uint SPI_SETCURSORS = 87;
        public const uint SPIF_SENDWININICHANGE = 0x02;
        [DllImport("User32.DLL",EntryPoint = "LoadCursorFromFile")]
        public static extern IntPtr LoadCursorFromFile(String fileName);
        [DllImport("User32.DLL",EntryPoint = "SetSystemCursor")]
        public static extern bool SetSystemCursor(IntPtr hcur, uint id);
        [DllImport("User32.DLL",EntryPoint = "SystemParametersInfo")]
        public static extern bool SystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);


        private _SCREEN_CAPTURE.FrmCapture frmCapture = null;
        private PickupColorForm pickupColorForm = null;

        private System.Threading.SynchronizationContext m_SyncContext = null;

        /// <summary>
        /// A copy, so the handle stays valid for SetSystemCursor to consume.
        /// </summary>
        private IntPtr currentIntPtr = Cursors.Default.CopyHandle();

        public Form1()
        {
            InitializeComponent();
            setCurrentColor(Color.White);
            initColor();
            this.Text = "颜色工具 - miveza - " + ConfigInfo.version;
            // Captured after InitializeComponent, on the UI thread, where WinForms has installed
            // its context. Every post below depends on it being non-null.
            m_SyncContext = System.Threading.SynchronizationContext.Current;
        }

        // 使用SynchronizationContext在主线程中激活窗口
        private void ThreadProcSafePost()
        {
            m_SyncContext.Post(new System.Threading.SendOrPostCallback(postActivate), null);
        }
        /// <summary>
        /// This runs on the UI thread through the posted callback. The 100 ms sleep blocks the UI
        /// for that time before activating.
        /// </summary>
        private void postActivate(object obj)
        {
            System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(100));
            Activate();
            this.TopMost = false;
        }
        
        private static bool isCheckUpdate = false;
        public void checkUpdate(bool isAuto)
        {
        	// The static flag allows one check at a time. It is cleared in runThreadCheckUpdate's
        	// finally block, or here if the thread cannot be started.
        	if(isCheckUpdate)return;
        	isCheckUpdate = true;
        	try
            {
            	System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(runThreadCheckUpdate));
                t.Name = "UpdateCheckThread";
                t.Start(isAuto);
            }catch(Exception){
            	isCheckUpdate = false;
            }
        }
        public void runThreadCheckUpdate(object isAutoObj)
        {
        	bool isAuto = (bool)isAutoObj;
        	try{
        		if(isAuto){
        			// Automatic checks at startup wait 300 ms before contacting the server.
        			System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(300));
        		}
	        	UpdateInfo updateInfo = UpdateUtil.GetUpdateInfo(ConfigInfo.xmlUpdateUrl);
	        	if(updateInfo!=null){
	        		if(updateInfo.version == null || updateInfo.version.Trim().Equals("")){
	        			if(!isAuto)showDialogOnMainThread("抱歉！服务器升级文件异常，请联系作者！", "服务器错误", MessageBoxIcon.Error);
	        		}else{
			        	// Plain string comparison, so any version text that differs from the
			        	// running one is offered as an update.
			        	if(ConfigInfo.version.Equals(updateInfo.version.Trim())){
			        		if(!isAuto)showDialogOnMainThread("当前已是最新版本，无需更新！", "系统提示(" + ConfigInfo.version + ")", MessageBoxIcon.Information);
			        	}else{
			        		// A manual check ignores the user's skipped version. An automatic
			        		// check stays silent for it.
			        		if(!isAuto || !updateInfo.version.Trim().Equals(ConfigInfo.ignoreVersion)){
				        		UpdateForm form = new UpdateForm(this);
				        		form.initUpdateInfo(updateInfo);
				        		form.ShowDialog();
			        		}
			        	}
	        		}
	        	}else{
	        		if(!isAuto)showDialogOnMainThread("检查失败，无法连接到服务器！", "检测更新", MessageBoxIcon.Error);
	        	}
        	}catch{
        		// Unlike the other messages, errors are reported even during automatic checks.
        		showDialogOnMainThread("抱歉，发生异常错误！", "升级错误", MessageBoxIcon.Error);
        	}finally{
               	isCheckUpdate = false;
            }
        }
        
        /// <summary>
        /// 窗体加载时执行初始化操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
        	toolTip1.SetToolTip(pnlCurrentColor, "鼠标双击将“当前颜色”赋给“新颜色”");
        	toolTip1.SetToolTip(pnlNewColor, "鼠标双击将“新颜色”赋给“当前颜色”");
        	toolTip1.SetToolTip(pnlOldColor, "鼠标双击将“旧颜色”赋给“当前颜色”");
        	toolTip1.SetToolTip(btnExchange, "将“旧颜色”和“新颜色”进行交换");
        	toolTip1.SetToolTip(checkBoxA, "启用或关闭Alpha透明通道");
        	string speMsg = "连接RGBA数值的分隔符";
        	toolTip1.SetToolTip(labelSpe, speMsg);
        	toolTip1.SetToolTip(textBoxSpe, speMsg);
        	toolTip1.SetToolTip(btnCopy, "复制以分隔符连接的RGBA数值到剪切板");
        	string color16 = "16进制颜色值，支持复制、粘贴";
        	toolTip1.SetToolTip(currentColor, color16);
        	toolTip1.SetToolTip(oldColor, color16);
        	toolTip1.SetToolTip(newColor, color16);
        	
        	toolTip1.SetToolTip(btnNewColor, "添加自定义颜色到“新颜色”");
        	toolTip1.SetToolTip(btnHistory, "颜色历史记录和收藏夹，自动保存“当前颜色”的颜色值");
        	toolTip1.SetToolTip(btnScreenshot, "屏幕截图，快捷键" + ConfigInfo.strScreenshotKey);
        	toolTip1.SetToolTip(btnScreen, "拾取屏幕点的颜色值，按鼠标中键停止选择，快捷键" + ConfigInfo.strScreenKey);
        	toolTip1.SetToolTip(btnDefault, "设置程序相关参数、查看关于信息");
        	
        	// The shortcut text from ConfigInfo is appended to each tray menu entry.
        	this.OpenWinToolStripMenuItem.Text = "显示窗口" + ConfigInfo.strOpenWinKey;
        	this.colorToolStripMenuItem.Text = "拾取颜色" + ConfigInfo.strScreenKey;
        	this.ScreenToolStripMenuItem.Text = "屏幕截图" + ConfigInfo.strScreenshotKey;
            // The mouse hook is created here but started only while picking. The keyboard hook is
            // set at once, so the shortcuts work from load.
            mh = new MouseHook();    //实例化        
            mh.MouseDown += new MouseEventHandler(m_MouseDown);   //设置鼠标按下处理事件，注意处理函数的参数格式        
            initConfig();
            updateNotifyIcon();
            if(ConfigInfo.isAutoCheckUpdate)checkUpdate(true);
            this.BackColor = Color.FromArgb(240, 240, 240);
            kh = new KeyboardHook();
            kh.SetHook();
            kh.OnKeyDownEvent += new KeyEventHandler(kh_OnKeyDownEvent);
        }
        /// <summary>
        /// 监听windows消息
        /// </summary>
        /// <param name="m"></param>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // 0x0112 is WM_SYSCOMMAND and 0xF020 is SC_MINIMIZE. In tray modes 1 and 3, minimising
            // hides the window to the tray and skips default handling. Modes 2 and 3 do the same
            // on close in Form1_FormClosing, and mode 0 hides the tray icon.
            if ((ConfigInfo.notifyIcon == 1 || ConfigInfo.notifyIcon == 3) && m.Msg == 0x0112 && (int)m.WParam == 0xF020)
            {
                updateNotifyIcon();
                this.Hide();
                return;
            }
            else if (m.Msg == 0xEEEE)
            {
                m.Result = new IntPtr(0xEEEE);
                return;
            }
            base.DefWndProc(ref m);
        }

        private void kh_OnKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Shortcut keys: Shift+Alt+A takes a screenshot, Shift+Alt+S toggles picking, and
            // Shift+Alt+D shows the window. Ctrl+Z and Ctrl+S go to an open capture form and are
            // switched by the isOpenWinKey setting too.
            if (ConfigInfo.isScreenshotKey && e.KeyData == (Keys.A | Keys.Shift | Keys.Alt))
            {
                startScreenshot();
            }
            else if (ConfigInfo.isScreenKey && e.KeyData == (Keys.S | Keys.Shift | Keys.Alt))
            {
                if (mh.IsStarted)
                {
                    stopScreen();
                }
                else
                {
                    startScreen();
                }
            }
            else if (ConfigInfo.isOpenWinKey && e.KeyData == (Keys.D | Keys.Shift | Keys.Alt))
            {
                OpenWinToolStripMenuItem_Click(sender, e);
            }
            else if (ConfigInfo.isOpenWinKey && e.KeyData == (Keys.Z | Keys.Control))
            {
                if (frmCapture != null)
                {
                    this.frmCapture.undo();
                }
            }
            else if (ConfigInfo.isOpenWinKey && e.KeyData == (Keys.S | Keys.Control))
            {
                if (frmCapture != null)
                {
                    this.frmCapture.save();
                }
            }
        }
        /// <summary>
        /// 初始化程序配置
        /// </summary>
        private void initConfig()
        {
            string currentColorRGBA = ConfigAppSettings.GetValue("currentColorRGBA");
            if (currentColorRGBA != null && currentColorRGBA.Trim() != "")
            {
                this.updateCurrentColor(currentColorRGBA);
            }
            string oldColorRGBA = ConfigAppSettings.GetValue("oldColorRGBA");
            if (oldColorRGBA != null && oldColorRGBA.Trim() != "")
            {
                this.updateOldColor(oldColorRGBA);
            }
            string newColorRGBA = ConfigAppSettings.GetValue("newColorRGBA");
            if (newColorRGBA != null && newColorRGBA.Trim() != "")
            {
                this.updateNewColor(newColorRGBA);
            }
            string speRGBA = ConfigAppSettings.GetValue("speRGBA");
            if (speRGBA != null && speRGBA.Trim() != "")
            {
                this.textBoxSpe.Text = speRGBA;
            }
            string isAlpha = ConfigAppSettings.GetValue("isAlpha");
            if (isAlpha != null && isAlpha.Trim() != "")
            {
                if (isAlpha == "false")
                {
                    this.checkBoxA.Checked = false;
                }
                else
                {
                    this.checkBoxA.Checked = true;
                }
                // Called explicitly because setting Checked to the value it already holds raises
                // no event. This syncs the alpha field and re-applies the current colour under the
                // restored setting.
                checkBoxA_CheckedChanged(null, null);
            }
            string isAutoCheckUpdate = ConfigAppSettings.GetValue("isAutoCheckUpdate");
            if (isAutoCheckUpdate != null && isAutoCheckUpdate.Trim() != "")
            {
                if (isAutoCheckUpdate == "false")
                {
                    ConfigInfo.isAutoCheckUpdate = false;
                }
                else
                {
                    ConfigInfo.isAutoCheckUpdate = true;
                }
            }
            string isNoPrompt = ConfigAppSettings.GetValue("isNoPrompt");
            if (isNoPrompt != null && isNoPrompt.Trim() != "")
            {
                if (isNoPrompt == "false")
                {
                    ConfigInfo.isNoPrompt = false;
                }
                else
                {
                    ConfigInfo.isNoPrompt = true;
                }
            }
            ConfigInfo.ignoreVersion = ConfigAppSettings.GetValue("ignoreVersion");
            try
            {
                // A missing key makes int.Parse throw, and the catch keeps the existing value. The
                // same applies to notifyIcon and historyColorListMaxCount below.
                ConfigInfo.viewColorModeIndex = int.Parse(ConfigAppSettings.GetValue("viewColorModeIndex"));
            }
            catch
            {
            }
            string isScreenKey = ConfigAppSettings.GetValue("isScreenKey");
            if (isScreenKey != null && isScreenKey.Trim() != "")
            {
                if (isScreenKey == "false")
                {
                    ConfigInfo.isScreenKey = false;
                }
                else
                {
                    ConfigInfo.isScreenKey = true;
                }
            }
            string isScreenshotKey = ConfigAppSettings.GetValue("isScreenshotKey");
            if (isScreenshotKey != null && isScreenshotKey.Trim() != "")
            {
                if (isScreenshotKey == "false")
                {
                    ConfigInfo.isScreenshotKey = false;
                }
                else
                {
                    ConfigInfo.isScreenshotKey = true;
                }
            }
            string isOpenWinKey = ConfigAppSettings.GetValue("isOpenWinKey");
            if (isOpenWinKey != null && isOpenWinKey.Trim() != "")
            {
                if (isOpenWinKey == "false")
                {
                    ConfigInfo.isOpenWinKey = false;
                }
                else
                {
                    ConfigInfo.isOpenWinKey = true;
                }
            }
            string notifyIcon = ConfigAppSettings.GetValue("notifyIcon");
            try
            {
                ConfigInfo.notifyIcon = int.Parse(notifyIcon);
            }
            catch
            {
            }
            
            string isCaptureCursor = ConfigAppSettings.GetValue("isCaptureCursor");
            if (isCaptureCursor != null && isCaptureCursor.Trim() != "")
            {
                if (isCaptureCursor == "false")
                {
                    ConfigInfo.isCaptureCursor = false;
                }
                else
                {
                    ConfigInfo.isCaptureCursor = true;
                }
            }
            string image = ConfigAppSettings.GetValue("image");
            if (image != null && image.Trim() != "")
            {
                ConfigInfo.image = image.Trim();
            }
            string historyColorListMaxCountStr = ConfigAppSettings.GetValue("historyColorListMaxCount");
            if (historyColorListMaxCountStr != null && historyColorListMaxCountStr.Trim() != "")
            {
                try
                {
                    ConfigInfo.historyColorListMaxCount = int.Parse(historyColorListMaxCountStr.Trim());
                }
                catch
                {
                }
            }
            ConfigInfo.checkHistoryColorListMaxCount();
            ConfigInfo.colorFavorites = ConfigAppSettings.GetValue("colorFavorites");
            ConfigInfo.historyColorList = ConfigAppSettings.GetValue("historyColorList");
        }
        /// <summary>
        /// 保存程序配置
        /// </summary>
        private void saveConfig()
        {
            // Colours are stored as the hex text shown in the fields and read back by the
            // update...Color(string) overloads in initConfig.
            string currentColorRGBA = this.currentColor.Text;
            ConfigAppSettings.SetValue("currentColorRGBA", currentColorRGBA);
            string oldColorRGBA = this.oldColor.Text;
            ConfigAppSettings.SetValue("oldColorRGBA", oldColorRGBA);
            string newColorRGBA = this.newColor.Text;
            ConfigAppSettings.SetValue("newColorRGBA", newColorRGBA);
            string speRGBA = this.textBoxSpe.Text;
            ConfigAppSettings.SetValue("speRGBA", speRGBA);
            string isAlpha = (this.checkBoxA.Checked) ? "true" : "false";
            ConfigAppSettings.SetValue("isAlpha", isAlpha);
            string isAutoCheckUpdate = (ConfigInfo.isAutoCheckUpdate) ? "true" : "false";
            ConfigAppSettings.SetValue("isAutoCheckUpdate", isAutoCheckUpdate);
            string isNoPrompt = (ConfigInfo.isNoPrompt) ? "true" : "false";
            ConfigAppSettings.SetValue("isNoPrompt", isNoPrompt);
            ConfigAppSettings.SetValue("ignoreVersion", ConfigInfo.ignoreVersion);
            ConfigAppSettings.SetValue("viewColorModeIndex", ConfigInfo.viewColorModeIndex + "");
            string isScreenKey = (ConfigInfo.isScreenKey) ? "true" : "false";
            ConfigAppSettings.SetValue("isScreenKey", isScreenKey);
            string isScreenshotKey = (ConfigInfo.isScreenshotKey) ? "true" : "false";
            ConfigAppSettings.SetValue("isScreenshotKey", isScreenshotKey);
            string isOpenWinKey = (ConfigInfo.isOpenWinKey) ? "true" : "false";
            ConfigAppSettings.SetValue("isOpenWinKey", isOpenWinKey);
            string isCaptureCursor = (ConfigInfo.isCaptureCursor) ? "true" : "false";
            ConfigAppSettings.SetValue("isCaptureCursor", isCaptureCursor);
            ConfigAppSettings.SetValue("image", ConfigInfo.image);
            ConfigAppSettings.SetValue("notifyIcon", ConfigInfo.notifyIcon + "");
            ConfigInfo.checkHistoryColorListMaxCount();
            ConfigAppSettings.SetValue("historyColorListMaxCount", ConfigInfo.historyColorListMaxCount + "");
            ConfigInfo.checkColorFavorites();
            ConfigAppSettings.SetValue("colorFavorites", ConfigInfo.colorFavorites);
            ConfigInfo.checkHistoryColor();
            ConfigAppSettings.SetValue("historyColorList", ConfigInfo.historyColorList);
        }

        // 鼠标按下事件的消息处理函数   
        public void m_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle)
            {
                stopScreen();
            }
            
        }

        /// <summary>
        /// 监听应用程序关闭动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            exitSystem();
        }

        /// <summary>
        /// 窗体关闭时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is turned into hiding. Closes for other reasons go on to
            // FormClosed and exitSystem.
            if ((ConfigInfo.notifyIcon == 2 || ConfigInfo.notifyIcon == 3) && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                updateNotifyIcon();
                this.Hide();
            }
        }

        [DllImport("user32.dll", EntryPoint = "GetDC")]
        private static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("gdi32.dll", EntryPoint = "GetPixel")]
        private static extern int GetPixel(IntPtr hdc, Point p);

        /// <summary>
        /// 窗体状态发生改变时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                if (ConfigInfo.notifyIcon == 1 || ConfigInfo.notifyIcon == 3)
                {
                    updateNotifyIcon();
                    this.Hide();
                }
            }

        }

        private void Form1_Activated(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// 将系统鼠标图标设置为吸管型
        /// </summary>
        public void setMySystemCursor()
        {
            // The current default cursor is saved first so setDefaultSystemCursor can put it back.
            // Copies are passed because SetSystemCursor destroys the handle it is given.
            currentIntPtr = Cursors.Default.CopyHandle();
            SetSystemCursor(Cursors.Cross.CopyHandle(), OCR_NORMAL);
        }
        /// <summary>
        /// 将系统鼠标图标恢复为停止拾取颜色前的图标
        /// </summary>
        public void setDefaultSystemCursor()
        {
            // This hands the saved copy to SetSystemCursor, which consumes it. A later restore
            // needs a fresh copy from setMySystemCursor or setSystemArrowCursor.
            SetSystemCursor(currentIntPtr, OCR_NORMAL);
        }
        /// <summary>
        /// 将系统鼠标图标恢复为正常状态的箭头图标
        /// </summary>
        public void setSystemArrowCursor()
        {
            // SPI_SETCURSORS with a null pointer reloads every system cursor from the user's
            // settings. The saved handle is then refreshed to match.
            SystemParametersInfo(SPI_SETCURSORS, 0, IntPtr.Zero, SPIF_SENDWININICHANGE);
            currentIntPtr = Cursors.Default.CopyHandle();
        }
        /// <summary>
        /// 拾取颜色按钮事件处理【开始或停止拾取屏幕颜色】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScreen_Click(object sender, EventArgs e)
        {
            if (mh.IsStarted)
            {
                stopScreen();
            }
            else
            {
                startScreen();
            }
        }
        private void startScreen()
        {
            bool start = true;
            if (!ConfigInfo.isNoPrompt)
            {
                // Unless prompting is turned off, picking starts only when the confirmation dialog
                // returns OK. If that dialog is already open, it is brought back and picking does
                // not start.
                if (getScreenColorDlg == null || getScreenColorDlg.isClose)
                {
                    getScreenColorDlg = new GetScreenColorDlg(this);
                    getScreenColorDlg.ShowDialog(this);
                    DialogResult dr = getScreenColorDlg.dialogResult;
                    start = (dr == DialogResult.OK);
                }
                else
                {
                    start = false;
                    if(!getScreenColorDlg.IsDisposed)
                        getScreenColorDlg.Show();
                    else
                        getScreenColorDlg.isClose = true;
                }
            }
            if (start)
            {
                // Mode rules used throughout picking: mode 1 updates only the floating pickup
                // form, mode 2 only the "new colour" panel, and any other value both. Before live
                // updates start, the current new colour is moved into the old slot.
                if (ConfigInfo.viewColorModeIndex != 1) setNewOldColor(this.newColor.BackColor);
                this.TopMost = false;
                // This is the WinForms timer, so Tick runs on the UI thread and may touch
                // controls. 1 ms only requests the shortest interval; real ticks are much coarser.
                tim.Interval = 1;
                tim.Tick += new EventHandler(delegate(object sender, EventArgs e)
                {
                    // The screen is only captured when the cursor has moved, because each capture
                    // copies the whole monitor under the cursor.
                    if (oldMousePositionX != MousePosition.X || oldMousePositionY != MousePosition.Y)
                    {
                        oldMousePositionX = MousePosition.X;
                        oldMousePositionY = MousePosition.Y;
                        // If the capture throws, this white value is what gets shown.
                        Color retColor = Color.White;
                        try
                        {
                            // Bounds of the monitor under the cursor. The pixel offset is relative
                            // to that monitor, so a monitor starting at X=1920 with the cursor at
                            // X=2000 reads column 80.
                            Rectangle bounds = Screen.FromPoint(MousePosition).Bounds;
                            Bitmap img = new Bitmap(bounds.Width, bounds.Height);
                            Graphics graphics = Graphics.FromImage(img);
                            graphics.CopyFromScreen(bounds.X, bounds.Y, 0, 0, bounds.Size);
                            retColor = img.GetPixel(MousePosition.X - bounds.X, MousePosition.Y - bounds.Y);
                            if (pickupColorForm != null)
                            {
                                pickupColorForm.setImage(img, MousePosition.X - bounds.X, MousePosition.Y - bounds.Y);
                            }
                            graphics.Dispose();
                            img.Dispose();
                        }
                        catch
                        {
                        }
                        if (ConfigInfo.viewColorModeIndex != 1) setNewColor(retColor);
                        if (pickupColorForm != null && ConfigInfo.viewColorModeIndex != 2)
                        {
                            pickupColorForm.setBackColor(retColor);
                            pickupColorForm.setLocation(MousePosition.X, MousePosition.Y);
                        }
                    }
                });
                tim.Start();

                // The mouse hook is started only while picking, so a middle click (m_MouseDown)
                // can stop it.
                mh.Start();
                setMySystemCursor();
                // Any previous pickup form is closed before a new one is made, so at most one
                // follows the cursor. Mode 2 never creates one.
                if (pickupColorForm != null)
                {
                    if (!pickupColorForm.IsDisposed)
                    {
                        pickupColorForm.Close();
                    }
                }
                if (ConfigInfo.viewColorModeIndex != 2)
                {
                    pickupColorForm = new PickupColorForm();
                    pickupColorForm.Show();
                }
            }
        }
        private void stopScreen()
        {
            if (pickupColorForm != null)
            {
                // In mode 1 the new colour was never updated live, so the pickup form's colour is
                // committed here. The tim.Enabled check commits only if picking was really
                // running.
                if (ConfigInfo.viewColorModeIndex == 1)
                {
                    if (tim.Enabled) setNewOldColor(pickupColorForm.getBackColor());
                }
                pickupColorForm.Close();
            }
            tim.Stop();
            mh.Stop();
            // TopMost is raised to bring the window forward. postActivate clears it again after
            // activating.
            this.TopMost = true;
            new System.Threading.Thread(ThreadProcSafePost).Start();
            setDefaultSystemCursor();
        }
        /// <summary>
        /// 程序配置按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            ConfigDlg dlg = new ConfigDlg(this);
            dlg.ShowDialog();
        }
        /// <summary>
        /// Resets colours, separator, alpha and the listed ConfigInfo values. They are written to
        /// storage only by saveConfig.
        /// </summary>
        public void setDefaultConfig()
        {
            this.initColor();   // 设置默认颜色: 旧颜色=Color.Black    新颜色=Color.White   当前颜色=Color.White
            this.textBoxSpe.Text = ",";
            this.checkBoxA.Checked = true;
            // Explicit call for the same reason as in initConfig: the checkbox may already be
            // checked.
            this.checkBoxA_CheckedChanged(null, null);
            ConfigInfo.isAutoCheckUpdate = true;
            ConfigInfo.isNoPrompt = false;
            ConfigInfo.isScreenKey = true;
            ConfigInfo.isScreenshotKey = true;
            ConfigInfo.isOpenWinKey = true;
            ConfigInfo.viewColorModeIndex = 0;
            ConfigInfo.historyColorListMaxCount = 500;
            ConfigInfo.notifyIcon=1;
        }
        /// <summary>
        /// 设置基础颜色
        /// </summary>
        private void initColor()
        {
            this.setOldColor(Color.Black);
            this.setNewColor(Color.White);
            this.setCurrentColor(Color.White);
        }

        /// <summary>
        /// 新颜色按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = this.pnlNewColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.setNewOldColor(colorDialog1.Color);
            }
        }
        /// <summary>
        /// 复制文本到剪切板
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool copyTextToClipboard(string str)
        {
            try
            {
                System.Windows.Forms.Clipboard.Clear();
                // copy=true keeps the text on the clipboard after the program exits. Setting it is
                // retried twice, 100 ms apart.
                System.Windows.Forms.Clipboard.SetDataObject(str, true, 2, 100);
                return true;
            }
            catch
            {
                showDialogOnMainThread("抱歉，复制失败了！", "复制失败");
            }
            return false;
        }
        /// <summary>
        /// 复制颜色文本按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            string spe = getSpeChar();
            // With R=255, G=128, B=0, A=255 and separator "," this gives "255,128,0,255". Alpha is
            // appended only when the channel is enabled.
            string str = this.currentR.Text + spe + this.currentG.Text + spe + this.currentB.Text;
            if (checkBoxA.Checked) str += spe + this.currentA.Text;
            this.copyTextToClipboard(str);
        }
        /// <summary>
        /// 获取RGBA数值的分隔符
        /// </summary>
        /// <returns></returns>
        public string getSpeChar()
        {
            return this.textBoxSpe.Text;
        }
        /// <summary>
        /// 交换颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExchange_Click(object sender, EventArgs e)
        {
            Color tmpColor = this.pnlNewColor.BackColor;
            this.setNewColor(this.pnlOldColor.BackColor);
            this.setOldColor(tmpColor);
        }

        private int startCount = 0;
        /// <summary>
        /// 设置当前颜色
        /// </summary>
        /// <param name="color"></param>
        private void setCurrentColor(Color color)
        {
            // With the alpha channel disabled, the colour is forced fully opaque before it is
            // shown, recorded or written to the text fields. Any alpha the caller passed is
            // dropped.
            if (!this.checkBoxA.Checked) color = Color.FromArgb(255, color.R, color.G, color.B);
            this.pnlCurrentColor.BackColor = color;
            this.currentR.Text = "" + color.R;
            this.currentG.Text = "" + color.G;
            this.currentB.Text = "" + color.B;
            this.currentA.Text = "" + color.A;
            string color16 = this.getColorStr(color);
            // With alpha disabled, the hex field shows only RRGGBB. The saved "currentColorRGBA"
            // is then six digits, and on load the missing alpha parses as 255.
            if (!this.checkBoxA.Checked) this.currentColor.Text = color16.Substring(0, 6);
            else this.currentColor.Text = color16;
            
            startCount++;
            // The constructor calls this twice, once directly and once through initColor, so the
            // first two calls return here and those startup defaults never reach the colour
            // history. Later calls, including restoring the saved colour in initConfig, are
            // recorded.
            if(startCount<=2)return;
            // History key in RRGGBBAA form with lower-case hex. For example R=0, G=128, B=255,
            // A=255 gives "0080ffff". It matches getColorStr, and when the alpha channel is off A
            // is already 255 here.
            string color16H = getValue10To16(color.R) + getValue10To16(color.G)+ getValue10To16(color.B) + getValue10To16(color.A);
            string lastHistoryColor = ConfigInfo.historyColorList;
            if (lastHistoryColor != null && lastHistoryColor != "")
            {
                // The history string holds '#'-separated entries, newest first. Each entry starts
                // with the hex key, optionally followed by '_' and more data. A leading '#' makes
                // the first slot empty, so the next slot is taken as the newest entry.
                string[] hColorList = lastHistoryColor.Split('#');
                if (hColorList.Length > 0)
                {
                    string temp = hColorList[0];
                    if (temp == null || temp == "")
                    {
                        if (hColorList.Length > 1)
                        {
                            temp = hColorList[1];
                        }
                    }
                    // Only the part before '_' is compared. A colour that repeats the newest entry
                    // is not added again, but an older duplicate further down is still added.
                    if (!color16H.Equals(temp.Split('_')[0]))
                    {
                        ConfigInfo.addHistoryColor(color16H);
                    }
                }
                else
                {
                    ConfigInfo.addHistoryColor(color16H);
                }
            }
            else
            {
                ConfigInfo.addHistoryColor(color16H);
            }
        }
        /// <summary>
        /// 设置旧颜色
        /// </summary>
        /// <param name="color"></param>
        private void setOldColor(Color color)
        {
            this.pnlOldColor.BackColor = color;
            this.oldR.Text = "" + color.R;
            this.oldG.Text = "" + color.G;
            this.oldB.Text = "" + color.B;
            this.oldA.Text = "" + color.A;
            this.oldColor.Text = this.getColorStr(color);
        }
        /// <summary>
        /// 设置新颜色
        /// </summary>
        /// <param name="color"></param>
        private void setNewColor(Color color)
        {
            this.pnlNewColor.BackColor = color;
            this.newR.Text = "" + color.R;
            this.newG.Text = "" + color.G;
            this.newB.Text = "" + color.B;
            this.newA.Text = "" + color.A;
            this.newColor.Text = this.getColorStr(color);
        }
        //-------------------------------------------------设置并记录颜色值---------------------------------------------
        /// <summary>
        /// 设置显示颜色色值以及颜色值记录
        /// </summary>
        /// <param name="color"> 新颜色</param>
        public void setNewOldColor(Color color)
        {
            // Picking the same colour again is a no-op, so the old slot is not overwritten with a
            // duplicate.
            if (this.pnlNewColor.BackColor.Equals(color)) return;
            setOldColor(this.pnlNewColor.BackColor);
            setNewColor(color);
        }
        /// <summary>
        /// 退出程序
        /// </summary>
        public void exitSystem()
        {
            // Picking is stopped before saving, so a colour committed in mode 1 is what gets
            // stored. The tray icon is hidden before Environment.Exit ends the process.
            stopScreen();
            this.saveConfig();
            setDefaultSystemCursor();
            kh.UnHook();
            this.notifyIcon1.Visible = false;
            Environment.Exit(0);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.exitSystem();
        }
        /// <summary>
        /// 获取颜色色值
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private string getColorStr(Color color)
        {
            string colorStr = getValue10To16(color.R);      
            colorStr += getValue10To16(color.G);    
            colorStr += getValue10To16(color.B);        
            colorStr += getValue10To16(color.A);
            return colorStr;
        }
        /// <summary>
        /// 将十进制转为十六进制
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public string getValue10To16(int n)
        {
            // Radix-16 output is lower case and unpadded, so single digits get a leading zero. 10
            // becomes "0a" and 255 becomes "ff", always two characters for 0..255.
            string val = Convert.ToString(n, 16);
            if (val != null && val.Length <= 1)
            {
                val = "0" + val;
            }
            return val;
        }
        /// <summary>
        /// 当前颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlOldColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.setCurrentColor(this.pnlOldColor.BackColor);
        }
        /// <summary>
        /// 新颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlNewColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.setCurrentColor(this.pnlNewColor.BackColor);
        }
        private void pnlCurrentColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.setNewOldColor(this.pnlCurrentColor.BackColor);
        }
        //更新RGBA 设置后当前颜色的值
        private void updateCurrentColor()
        {
            // An empty field falls back to the panel's channel. The KeyPress filter allows only
            // digits and MaxLength is 3, so the parsed value is 0..999 and the checks below
            // replace anything above 255.
            int r = (this.currentR.Text == "") ? this.pnlCurrentColor.BackColor.R : int.Parse(this.currentR.Text);
            int g = (this.currentG.Text == "") ? this.pnlCurrentColor.BackColor.G : int.Parse(this.currentG.Text);
            int b = (this.currentB.Text == "") ? this.pnlCurrentColor.BackColor.B : int.Parse(this.currentB.Text);
            int a = (this.currentA.Text == "") ? this.pnlCurrentColor.BackColor.A : int.Parse(this.currentA.Text);
            if (r < 0 || r > 255) r = this.currentColor.BackColor.R;
            if (g < 0 || g > 255) g = this.currentColor.BackColor.G;
            if (b < 0 || b > 255) b = this.currentColor.BackColor.B;
            if (a < 0 || a > 255) a = this.currentColor.BackColor.A;
            this.setCurrentColor(Color.FromArgb(a, r, g, b));
        }
        //更新16色值 设置后当前颜色的值
        private void updateCurrentColor(string rgba16)
        {
            // Each hex pair is parsed on its own and alpha defaults to 255. "ff8000" gives r=255,
            // g=128, b=0, a=255. A short or unparsable pair keeps its default of 0 (or 255 for
            // alpha), and an empty string yields opaque black.
            int r = 0,g = 0,b = 0,a =255;
            try
            {
                if (rgba16.Length >= 2) r = Convert.ToInt32(rgba16.Substring(0, 2), 16);
            }
            catch { }
            try
            {
                if (rgba16.Length >= 4) g = Convert.ToInt32(rgba16.Substring(2, 2), 16);
            }
            catch { }
            try
            {
                if (rgba16.Length >= 6) b = Convert.ToInt32(rgba16.Substring(4, 2), 16);
            }
            catch { }
            try
            {
                if (rgba16.Length >= 8) a = Convert.ToInt32(rgba16.Substring(6, 2), 16);
            }
            catch { }
            // Two hex digits can only give 0..255, so these range checks act only as a guard here.
            if (r < 0 || r > 255) r = this.currentColor.BackColor.R;
            if (g < 0 || g > 255) g = this.currentColor.BackColor.G;
            if (b < 0 || b > 255) b = this.currentColor.BackColor.B;
            if (a < 0 || a > 255) a = this.currentColor.BackColor.A;
            this.setCurrentColor(Color.FromArgb(a, r, g, b));
        }
        
        private void updateOldColor()
        {
            int r = (this.oldR.Text == "") ? this.pnlOldColor.BackColor.R : int.Parse(this.oldR.Text);
            int g = (this.oldG.Text == "") ? this.pnlOldColor.BackColor.G : int.Parse(this.oldG.Text);
            int b = (this.oldB.Text == "") ? this.pnlOldColor.BackColor.B : int.Parse(this.oldB.Text);
            int a = (this.oldA.Text == "") ? this.pnlOldColor.BackColor.A : int.Parse(this.oldA.Text);
            if (r < 0 || r > 255) r = this.oldColor.BackColor.R;
            if (g < 0 || g > 255) g = this.oldColor.BackColor.G;
            if (b < 0 || b > 255) b = this.oldColor.BackColor.B;
            if (a < 0 || a > 255) a = this.oldColor.BackColor.A;
            this.setOldColor(Color.FromArgb(a, r, g, b));
        }
        private void updateOldColor(string rgba16)
        {
            int r = 0, g = 0, b = 0, a = 255;
            try
            {
                if (rgba16.Length >= 2) r = Convert.ToInt32(rgba16.Substring(0, 2), 16);
            }
            catch { }
            try
            {
                if (rgba16.Length >= 4) g = Convert.ToInt32(rgba16.Substring(2, 2), 16);
            }
            catch { }
            try
            {
                if (rgba16.Length >= 6) b = Convert.ToInt32(rgba16.Substring(4, 2), 16);
            }
            catch { }
            try
            {
                if (rgba16.Length >= 8) a = Convert.ToInt32(rgba16.Substring(6, 2), 16);
            }
            catch { }
            if (r < 0 || r > 255) r = this.oldColor.BackColor.R;
            if (g < 0 || g > 255) g = this.oldColor.BackColor.G;
            if (b < 0 || b > 255) b = this.oldColor.BackColor.B;
            if (a < 0 || a > 255) a = this.oldColor.BackColor.A;
            this.setOldColor(Color.FromArgb(a, r, g, b));
        }
        
        private void updateNewColor()
        {
            int r = (this.newR.Text == "") ? this.pnlNewColor.BackColor.R : int.Parse(this.newR.Text);
            int g = (this.newG.Text == "") ? this.pnlNewColor.BackColor.G : int.Parse(this.newG.Text);
            int b = (this.newB.Text == "") ? this.pnlNewColor.BackColor.B : int.Parse(this.newB.Text);
            int a = (this.newA.Text == "") ? this.pnlNewColor.BackColor.A : int.Parse(this.newA.Text);
            if (r < 0 || r > 255) r = this.newColor.BackColor.R;
            if (g < 0 || g > 255) g = this.newColor.BackColor.G;
            if (b < 0 || b > 255) b = this.newColor.BackColor.B;
            if (a < 0 || a > 255) a = this.newColor.BackColor.A;
            this.setNewColor(Color.FromArgb(a, r, g, b));
        }
        private void updateNewColor(string rgba16)
        {
            int r = 0, g = 0, b = 0, a = 255;
            try
            {
                if (rgba16.Length >= 2) r = Convert.ToInt32(rgba16.Substring(0, 2), 16);
            }
            catch { }
            try
            {
                if (rgba16.Length >= 4) g = Convert.ToInt32(rgba16.Substring(2, 2), 16);
            }
            catch { }
            try
            {
                if (rgba16.Length >= 6) b = Convert.ToInt32(rgba16.Substring(4, 2), 16);
            }
            catch { }
            try
            {
                if (rgba16.Length >= 8) a = Convert.ToInt32(rgba16.Substring(6, 2), 16);
            }
            catch { }
            if (r < 0 || r > 255) r = this.newColor.BackColor.R;
            if (g < 0 || g > 255) g = this.newColor.BackColor.G;
            if (b < 0 || b > 255) b = this.newColor.BackColor.B;
            if (a < 0 || a > 255) a = this.newColor.BackColor.A;
            this.setNewColor(Color.FromArgb(a, r, g, b));
        }
        private void currentR_Leave(object sender, EventArgs e)
        {
            // An emptied field is refilled from the panel before reparsing, so leaving a blank box
            // never changes that channel.
            if (this.currentR.Text == null || this.currentR.Text == "") this.currentR.Text = "" + this.pnlCurrentColor.BackColor.R;
            this.updateCurrentColor();
        }
        private void currentG_Leave(object sender, EventArgs e)
        {
            if (this.currentG.Text == null || this.currentG.Text == "") this.currentG.Text = "" + this.pnlCurrentColor.BackColor.G;
            this.updateCurrentColor();
        }
        private void currentB_Leave(object sender, EventArgs e)
        {
            if (this.currentB.Text == null || this.currentB.Text == "") this.currentB.Text = "" + this.pnlCurrentColor.BackColor.B;
            this.updateCurrentColor();
        }
        private void currentA_Leave(object sender, EventArgs e)
        {
            if (this.currentA.Text == null || this.currentA.Text == "") this.currentA.Text = "" + this.pnlCurrentColor.BackColor.A;
            this.updateCurrentColor();
        }
        private void currentColor_Leave(object sender, EventArgs e)
        {
            // An empty hex field first reapplies the colour from the RGBA fields. The call below
            // then still runs with the empty text, which parses to opaque black.
            if (this.currentColor.Text == null || this.currentColor.Text == "") this.updateCurrentColor();
            this.updateCurrentColor(this.currentColor.Text);
        }
        private void oldR_Leave(object sender, EventArgs e)
        {
            if (this.oldR.Text == null || this.oldR.Text == "") this.oldR.Text = "" + this.pnlOldColor.BackColor.R;
            this.updateOldColor();
        }
        private void oldG_Leave(object sender, EventArgs e)
        {
            if (this.oldG.Text == null || this.oldG.Text == "") this.oldG.Text = "" + this.pnlOldColor.BackColor.G;
            this.updateOldColor();
        }
        private void oldB_Leave(object sender, EventArgs e)
        {
            if (this.oldB.Text == null || this.oldB.Text == "") this.oldB.Text = "" + this.pnlOldColor.BackColor.B;
            this.updateOldColor();
        }
        private void oldA_Leave(object sender, EventArgs e)
        {
            if (this.oldA.Text == null || this.oldA.Text == "") this.oldA.Text = "" + this.pnlOldColor.BackColor.A;
            this.updateOldColor();
        }
        private void oldColor_Leave(object sender, EventArgs e)
        {
            if (this.oldColor.Text == null || this.oldColor.Text == "") this.updateOldColor();
            this.updateOldColor(this.oldColor.Text);
        }
        private void newR_Leave(object sender, EventArgs e)
        {
            if (this.newR.Text == null || this.newR.Text == "") this.newR.Text = "" + this.pnlNewColor.BackColor.R;
            this.updateNewColor();
        }
        private void newG_Leave(object sender, EventArgs e)
        {
            if (this.newG.Text == null || this.newG.Text == "") this.newG.Text = "" + this.pnlNewColor.BackColor.G;
            this.updateNewColor();
        }
        private void newB_Leave(object sender, EventArgs e)
        {
            if (this.newB.Text == null || this.newB.Text == "") this.newB.Text = "" + this.pnlNewColor.BackColor.B;
            this.updateNewColor();
        }
        private void newA_Leave(object sender, EventArgs e)
        {
            if (this.newA.Text == null || this.newA.Text == "") this.newA.Text = "" + this.pnlNewColor.BackColor.A;
            this.updateNewColor();
        }
        private void newColor_Leave(object sender, EventArgs e)
        {
            if (this.newColor.Text == null || this.newColor.Text == "") this.updateNewColor();
            this.updateNewColor(this.newColor.Text);
        }

        private void pnlCurrentBack_Paint(object sender, PaintEventArgs e)
        {
            drawBack(e.Graphics);
        }

        private void pnlOldBack_Paint(object sender, PaintEventArgs e)
        {
            drawBack(e.Graphics);
        }

        private void pnlNewBack_Paint(object sender, PaintEventArgs e)
        {
            drawBack(e.Graphics);
        }

        public void drawBack(Graphics g)
        {
            Color c1 = Color.FromArgb(255, 204, 204, 204);
            Color c2 = Color.White;
            SolidBrush sb = new SolidBrush(c1);
            // The cell count comes from the largest panel (130x160), so it also covers the 80x80
            // panels: 130/10+1 = 14 columns and 160/10+1 = 17 rows of 10 px cells.
            int sw = this.pnlCurrentBack.Width;
            int sh = this.pnlCurrentBack.Height;
            int line = 10;
            int w = sw / line + 1;
            int h = sh / line + 1;
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    // A cell is grey when i+j is even and white otherwise. This gives the
                    // checkerboard behind the colour panels that shows transparency.
                    if (i % 2 == 0)
                    {
                        if (j % 2 == 0)
                            sb.Color = c1;
                        else
                            sb.Color = c2;
                    }
                    else
                    {
                        if (j % 2 == 0)
                            sb.Color = c2;
                        else
                            sb.Color = c1;
                    }
                    g.FillRectangle(sb, i * line, j * line, line, line);
                }
            }
        }
        private void onlyInputNumber(KeyPressEventArgs e)
        {
            // Key chars 3, 24 and 22 are the control characters produced by Ctrl+C, Ctrl+X and
            // Ctrl+V.
            if (e.KeyChar == 3)
            {// 按键 Ctrl + C
                return;
            }
            else if (e.KeyChar == 24)
            {// 按键 Ctrl + X
                return;
            }
            else if (e.KeyChar == 22)
            {// 按键 Ctrl + V
                IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();//获取系统剪切板中的内容
                string clipboardstr = "";
                if (iData.GetDataPresent(DataFormats.Text))//判断剪切板中是否是文本
                {
                    clipboardstr = (String)iData.GetData(DataFormats.Text);//获取剪切板中的文本
                    if (clipboardstr != null)
                    {
                        char[] cs = clipboardstr.ToCharArray();
                        // Only the first three pasted characters are checked, matching MaxLength
                        // 3. A paste is blocked if any of them is not a digit.
                        for (int i = 0; i < cs.Length && i < 3; i++)
                        {
                            if (!Char.IsNumber(cs[i]))
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    // Non-text clipboard contents skip this return and reach the check below,
                    // which blocks the key.
                    return;
                }
            }
            else if(e.KeyChar=='\r')
            {
                // Enter commits all three RGBA groups at once. Being no digit, it is then also
                // marked handled below.
                this.updateCurrentColor();
                this.updateNewColor();
                this.updateOldColor();
            }
            // Key char 8 is Backspace, which stays allowed.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        
        private void onlyInputNumber16(KeyPressEventArgs e)
        {
            if (e.KeyChar == 3)
            {// 按键 Ctrl + C
                return;
            }
            else if (e.KeyChar == 24)
            {// 按键 Ctrl + X
                return;
            }
            else if (e.KeyChar == 22)
            {// 按键 Ctrl + V
                IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();//获取系统剪切板中的内容
                string clipboardstr = "";
                if (iData.GetDataPresent(DataFormats.Text))//判断剪切板中是否是文本
                {
                    clipboardstr = (String)iData.GetData(DataFormats.Text);//获取剪切板中的文本
                    if (clipboardstr != null)
                    {
                        char[] cs = clipboardstr.ToCharArray();
                        // Up to eight pasted characters are checked, matching the hex fields'
                        // MaxLength of 8.
                        for (int i = 0; i < cs.Length && i < 8; i++)
                        {
                            char c = cs[i];
                            if (Char.IsNumber(c) || c == 8 || c == 'a' || c == 'b' || c == 'c' || c == 'd' || c == 'e' || c == 'f' || c == 'A' || c == 'B' || c == 'C' || c == 'D' || c == 'E' || c == 'F')
                            {
                            }
                            else
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    return;
                }
            }
            else if (e.KeyChar == '\r')
            {
                // Enter in any hex field recommits all three hex fields.
                this.currentColor_Leave(null, null);
                this.newColor_Leave(null, null);
                this.oldColor_Leave(null, null);
            }
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 'a' && e.KeyChar != 'b' && e.KeyChar != 'c' && e.KeyChar != 'd' && e.KeyChar != 'e' && e.KeyChar != 'f' && e.KeyChar != 'A' && e.KeyChar != 'B' && e.KeyChar != 'C' && e.KeyChar != 'D' && e.KeyChar != 'E' && e.KeyChar != 'F')
            {
                e.Handled = true;
            }
        }
        private void currentR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void currentG_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void currentB_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void currentA_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void currentColor_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber16(e);
        }
        private void oldR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void oldG_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void oldB_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void oldA_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void oldColor_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber16(e);
        }
        private void newR_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void newG_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void newB_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void newA_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber(e);
        }
        private void newColor_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.onlyInputNumber16(e);
        }

        private void checkBoxA_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxA.Checked)
            {
                this.currentA.Text = "255";
                currentA.Enabled = true;
            }
            else
            {
                currentA.Enabled = false;
            }
            setCurrentColor(this.pnlCurrentColor.BackColor);
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            HistoryForm form = new HistoryForm(this);
            form.ShowDialog();
        }

        private void btnScreenshot_Click(object sender, EventArgs e)
        {
            // The pause runs on the UI thread, after the window has been asked to minimise and
            // before the capture form opens.
            this.WindowState = FormWindowState.Minimized;
            System.Threading.Thread.Sleep(200);
            this.startScreenshot();
        }
        private void startScreenshot()
        {
            // Only one capture form exists at a time; a second request while it is open does
            // nothing.
            if (frmCapture == null || frmCapture.IsDisposed)
            {
                // An empty format defaults to jpg. Each known format maps to a save-dialog filter
                // index 1-4, and an unknown one leaves the previous index.
                if (ConfigInfo.image == null || ConfigInfo.image == "") ConfigInfo.image = "jpg";
                if ("bmp".Equals(ConfigInfo.image))
                {
                    _SCREEN_CAPTURE.FrmCapture.oldFilterIndex = 1;
                }
                else if ("jpg".Equals(ConfigInfo.image))
                {
                    _SCREEN_CAPTURE.FrmCapture.oldFilterIndex = 2;
                }
                else if ("png".Equals(ConfigInfo.image))
                {
                    _SCREEN_CAPTURE.FrmCapture.oldFilterIndex = 3;
                }
                else if ("gif".Equals(ConfigInfo.image))
                {
                    _SCREEN_CAPTURE.FrmCapture.oldFilterIndex = 4;
                }
                frmCapture = new _SCREEN_CAPTURE.FrmCapture(ConfigInfo.isCaptureCursor);
                frmCapture.Show();
            }
        }
        // 对话信息结构体
        private class DialogInfo
        {
            public string title = "系统提示";
            public string text = "";
            public MessageBoxButtons msgButton = MessageBoxButtons.OK;
            public MessageBoxIcon msgIcon = MessageBoxIcon.None;
        }
         // 在主线程中显示对话消息框
        public void showDialogOnMainThread(string text)
        {
            DialogInfo dialogInfo = new DialogInfo();
            dialogInfo.text = text;
            // Every overload starts a short thread that just forwards the dialog, so these can be
            // called from any thread.
            new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadProcSafePostForShowDialog)).Start(dialogInfo);
        }
         // 在主线程中显示对话消息框
        public void showDialogOnMainThread(string text, MessageBoxIcon msgIcon)
        {
            DialogInfo dialogInfo = new DialogInfo();
            dialogInfo.text = text;
            dialogInfo.msgIcon = msgIcon;
            new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadProcSafePostForShowDialog)).Start(dialogInfo);
        }
         // 在主线程中显示对话消息框
        public void showDialogOnMainThread(string text, string title)
        {
            DialogInfo dialogInfo = new DialogInfo();
            dialogInfo.text = text;
            dialogInfo.title = title;
            new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadProcSafePostForShowDialog)).Start(dialogInfo);
        }
         // 在主线程中显示对话消息框
        public void showDialogOnMainThread(string text, string title, MessageBoxIcon msgIcon)
        {
            DialogInfo dialogInfo = new DialogInfo();
            dialogInfo.text = text;
            dialogInfo.title = title;
            dialogInfo.msgIcon = msgIcon;
            new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadProcSafePostForShowDialog)).Start(dialogInfo);
        }
         // 在主线程中显示对话消息框
        public void showDialogOnMainThread(string text, string title, MessageBoxButtons msgButton)
        {
            DialogInfo dialogInfo = new DialogInfo();
            dialogInfo.text = text;
            dialogInfo.title = title;
            dialogInfo.msgButton = msgButton;
            new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadProcSafePostForShowDialog)).Start(dialogInfo);
        }
        // 在主线程中显示对话消息框
        public void showDialogOnMainThread(string text, string title, MessageBoxButtons msgButton, MessageBoxIcon msgIcon)
        {
            DialogInfo dialogInfo = new DialogInfo();
            dialogInfo.text = text;
            dialogInfo.title = title;
            dialogInfo.msgButton = msgButton;
            dialogInfo.msgIcon = msgIcon;
            new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadProcSafePostForShowDialog)).Start(dialogInfo);
        }
        // 使用SynchronizationContext在主线程中显示对话消息框
        private void ThreadProcSafePostForShowDialog(object dialogInfo)
        {
            // The worker thread only posts to the UI context and ends. The message box itself is
            // always shown on the UI thread, owned by this form.
            m_SyncContext.Post(new System.Threading.SendOrPostCallback(postShowDialog), dialogInfo);
        }

        private void postShowDialog(object obj)
        {
            DialogInfo dialogInfo = (DialogInfo)obj;
            MessageBox.Show(this, dialogInfo.text, dialogInfo.title, dialogInfo.msgButton, dialogInfo.msgIcon);
        }

        public void updateNotifyIcon()
        {
            // Mode 0 means no tray icon; modes 1-3 show it.
            this.notifyIcon1.Visible = (ConfigInfo.notifyIcon == 0) ? false : true;
        }
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click opens the window; the right button is left to the context menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Left) OpenWinToolStripMenuItem_Click(sender, e);
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void OpenWinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
            catch (Exception)
            {
                MessageBox.Show("出现异常错误，请重启程序！", "错误提示");
            }
        }

        private void colorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The window is shown first, so the confirmation dialog and the colour panels are
            // visible while picking.
            OpenWinToolStripMenuItem_Click(sender, e);
            if (mh.IsStarted)
            {
                stopScreen();
            }
            else
            {
                startScreen();
            }
        }

        private void ScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            startScreenshot();
        }

        private void SettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenWinToolStripMenuItem_Click(sender, e);
            btnDefault_Click(sender, e);
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.exitSystem();
        }

        private void webToolStripMenuItem_Click(object sender, EventArgs e)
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


        private NotifyIcon notifyIcon1;
        private IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem OpenWinToolStripMenuItem;
        private ToolStripMenuItem ScreenToolStripMenuItem;
        private ToolStripMenuItem SettingToolStripMenuItem;
        private ToolStripMenuItem ExitToolStripMenuItem;
        private ToolStripMenuItem colorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Public timer shared by picking; startScreen starts it and stopScreen stops it.
        /// </summary>
        public Timer tim = new Timer();
        private ToolStripMenuItem webToolStripMenuItem;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.pnlOldColor = new System.Windows.Forms.Panel();
            this.btnDefault = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pnlNewColor = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnNewColor = new System.Windows.Forms.Button();
            this.pnlCurrentColor = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.currentR = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.currentG = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.currentB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.currentColor = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.oldR = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.oldG = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.oldB = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.oldColor = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.currentA = new System.Windows.Forms.TextBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.oldA = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.newR = new System.Windows.Forms.TextBox();
            this.newA = new System.Windows.Forms.TextBox();
            this.newG = new System.Windows.Forms.TextBox();
            this.newB = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.newColor = new System.Windows.Forms.TextBox();
            this.pnlCurrentBack = new System.Windows.Forms.Panel();
            this.pnlOldBack = new System.Windows.Forms.Panel();
            this.pnlNewBack = new System.Windows.Forms.Panel();
            this.btnExchange = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnScreen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.checkBoxA = new System.Windows.Forms.CheckBox();
            this.labelSpe = new System.Windows.Forms.Label();
            this.textBoxSpe = new System.Windows.Forms.TextBox();
            this.btnScreenshot = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenWinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.colorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCurrentBack.SuspendLayout();
            this.pnlOldBack.SuspendLayout();
            this.pnlNewBack.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlOldColor
            //
            this.pnlOldColor.BackColor = System.Drawing.Color.White;
            this.pnlOldColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOldColor.Location = new System.Drawing.Point(0, 0);
            this.pnlOldColor.Name = "pnlOldColor";
            this.pnlOldColor.Size = new System.Drawing.Size(80, 80);
            this.pnlOldColor.TabIndex = 0;
            this.pnlOldColor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlOldColor_MouseDoubleClick);
            //
            // btnDefault
            //
            this.btnDefault.Location = new System.Drawing.Point(300, 274);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(110, 23);
            this.btnDefault.TabIndex = 22;
            this.btnDefault.Text = "程序设置";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            //
            // pnlNewColor
            //
            this.pnlNewColor.BackColor = System.Drawing.Color.White;
            this.pnlNewColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNewColor.Location = new System.Drawing.Point(0, 0);
            this.pnlNewColor.Name = "pnlNewColor";
            this.pnlNewColor.Size = new System.Drawing.Size(80, 80);
            this.pnlNewColor.TabIndex = 0;
            this.pnlNewColor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlNewColor_MouseDoubleClick);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(201, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "旧颜色";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(201, 203);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "新颜色";
            //
            // btnNewColor
            //
            this.btnNewColor.Location = new System.Drawing.Point(180, 244);
            this.btnNewColor.Name = "btnNewColor";
            this.btnNewColor.Size = new System.Drawing.Size(110, 23);
            this.btnNewColor.TabIndex = 19;
            this.btnNewColor.Text = "添加自定义颜色";
            this.btnNewColor.UseVisualStyleBackColor = true;
            this.btnNewColor.Click += new System.EventHandler(this.btnNewColor_Click);
            //
            // pnlCurrentColor
            //
            this.pnlCurrentColor.BackColor = System.Drawing.Color.White;
            this.pnlCurrentColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCurrentColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCurrentColor.Location = new System.Drawing.Point(0, 0);
            this.pnlCurrentColor.Name = "pnlCurrentColor";
            this.pnlCurrentColor.Size = new System.Drawing.Size(130, 160);
            this.pnlCurrentColor.TabIndex = 0;
            this.pnlCurrentColor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlCurrentColor_MouseDoubleClick);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(58, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "当前颜色";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 217);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 25;
            this.label4.Text = "R";
            //
            // currentR
            //
            this.currentR.BackColor = System.Drawing.Color.White;
            this.currentR.Location = new System.Drawing.Point(33, 213);
            this.currentR.MaxLength = 3;
            this.currentR.Name = "currentR";
            this.currentR.Size = new System.Drawing.Size(28, 21);
            this.currentR.TabIndex = 0;
            this.currentR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(currentR_KeyPress);
            this.currentR.Leave += new System.EventHandler(this.currentR_Leave);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(67, 217);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "G";
            //
            // currentG
            //
            this.currentG.BackColor = System.Drawing.Color.White;
            this.currentG.Location = new System.Drawing.Point(81, 213);
            this.currentG.MaxLength = 3;
            this.currentG.Name = "currentG";
            this.currentG.Size = new System.Drawing.Size(28, 21);
            this.currentG.TabIndex = 1;
            this.currentG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(currentG_KeyPress);
            this.currentG.Leave += new System.EventHandler(this.currentG_Leave);
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(115, 217);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "B";
            //
            // currentB
            //
            this.currentB.BackColor = System.Drawing.Color.White;
            this.currentB.Location = new System.Drawing.Point(128, 213);
            this.currentB.MaxLength = 3;
            this.currentB.Name = "currentB";
            this.currentB.Size = new System.Drawing.Size(28, 21);
            this.currentB.TabIndex = 2;
            this.currentB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(currentB_KeyPress);
            this.currentB.Leave += new System.EventHandler(this.currentB_Leave);
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 312);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 30;
            this.label7.Text = "#";
            //
            // currentColor
            //
            this.currentColor.BackColor = System.Drawing.Color.White;
            this.currentColor.Location = new System.Drawing.Point(33, 308);
            this.currentColor.MaxLength = 8;
            this.currentColor.Name = "currentColor";
            this.currentColor.Size = new System.Drawing.Size(123, 21);
            this.currentColor.TabIndex = 7;
            this.currentColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(currentColor_KeyPress);
            this.currentColor.Leave += new System.EventHandler(this.currentColor_Leave);
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(266, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 32;
            this.label8.Text = "R";
            //
            // oldR
            //
            this.oldR.BackColor = System.Drawing.Color.White;
            this.oldR.Location = new System.Drawing.Point(280, 45);
            this.oldR.MaxLength = 3;
            this.oldR.Name = "oldR";
            this.oldR.Size = new System.Drawing.Size(28, 21);
            this.oldR.TabIndex = 8;
            this.oldR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(oldR_KeyPress);
            this.oldR.Leave += new System.EventHandler(this.oldR_Leave);
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(315, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 33;
            this.label9.Text = "G";
            //
            // oldG
            //
            this.oldG.BackColor = System.Drawing.Color.White;
            this.oldG.Location = new System.Drawing.Point(329, 45);
            this.oldG.MaxLength = 3;
            this.oldG.Name = "oldG";
            this.oldG.Size = new System.Drawing.Size(28, 21);
            this.oldG.TabIndex = 9;
            this.oldG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(oldG_KeyPress);
            this.oldG.Leave += new System.EventHandler(this.oldG_Leave);
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(364, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 34;
            this.label10.Text = "B";
            //
            // oldB
            //
            this.oldB.BackColor = System.Drawing.Color.White;
            this.oldB.Location = new System.Drawing.Point(378, 45);
            this.oldB.MaxLength = 3;
            this.oldB.Name = "oldB";
            this.oldB.Size = new System.Drawing.Size(28, 21);
            this.oldB.TabIndex = 10;
            this.oldB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(oldB_KeyPress);
            this.oldB.Leave += new System.EventHandler(this.oldB_Leave);
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(315, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 36;
            this.label11.Text = "#";
            //
            // oldColor
            //
            this.oldColor.BackColor = System.Drawing.Color.White;
            this.oldColor.Location = new System.Drawing.Point(329, 73);
            this.oldColor.MaxLength = 8;
            this.oldColor.Name = "oldColor";
            this.oldColor.Size = new System.Drawing.Size(77, 21);
            this.oldColor.TabIndex = 12;
            this.oldColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(oldColor_KeyPress);
            this.oldColor.Leave += new System.EventHandler(this.oldColor_Leave);
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 246);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 28;
            this.label12.Text = "A";
            //
            // currentA
            //
            this.currentA.BackColor = System.Drawing.Color.White;
            this.currentA.Location = new System.Drawing.Point(33, 242);
            this.currentA.MaxLength = 3;
            this.currentA.Name = "currentA";
            this.currentA.Size = new System.Drawing.Size(28, 21);
            this.currentA.TabIndex = 3;
            this.currentA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(currentA_KeyPress);
            this.currentA.Leave += new System.EventHandler(this.currentA_Leave);
            //
            // btnCopy
            //
            this.btnCopy.Location = new System.Drawing.Point(103, 270);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(53, 23);
            this.btnCopy.TabIndex = 6;
            this.btnCopy.Text = "复制";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(266, 77);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 35;
            this.label13.Text = "A";
            //
            // oldA
            //
            this.oldA.BackColor = System.Drawing.Color.White;
            this.oldA.Location = new System.Drawing.Point(280, 73);
            this.oldA.MaxLength = 3;
            this.oldA.Name = "oldA";
            this.oldA.Size = new System.Drawing.Size(28, 21);
            this.oldA.TabIndex = 11;
            this.oldA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(oldA_KeyPress);
            this.oldA.Leave += new System.EventHandler(this.oldA_Leave);
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(266, 141);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 37;
            this.label14.Text = "R";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(315, 141);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 38;
            this.label15.Text = "G";
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(266, 169);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 40;
            this.label16.Text = "A";
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(364, 141);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 39;
            this.label17.Text = "B";
            //
            // newR
            //
            this.newR.BackColor = System.Drawing.Color.White;
            this.newR.Location = new System.Drawing.Point(280, 137);
            this.newR.MaxLength = 3;
            this.newR.Name = "newR";
            this.newR.Size = new System.Drawing.Size(28, 21);
            this.newR.TabIndex = 14;
            this.newR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(newR_KeyPress);
            this.newR.Leave += new System.EventHandler(this.newR_Leave);
            //
            // newA
            //
            this.newA.BackColor = System.Drawing.Color.White;
            this.newA.Location = new System.Drawing.Point(280, 165);
            this.newA.MaxLength = 3;
            this.newA.Name = "newA";
            this.newA.Size = new System.Drawing.Size(28, 21);
            this.newA.TabIndex = 17;
            this.newA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(newA_KeyPress);
            this.newA.Leave += new System.EventHandler(this.newA_Leave);
            //
            // newG
            //
            this.newG.BackColor = System.Drawing.Color.White;
            this.newG.Location = new System.Drawing.Point(329, 137);
            this.newG.MaxLength = 3;
            this.newG.Name = "newG";
            this.newG.Size = new System.Drawing.Size(28, 21);
            this.newG.TabIndex = 15;
            this.newG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(newG_KeyPress);
            this.newG.Leave += new System.EventHandler(this.newG_Leave);
            //
            // newB
            //
            this.newB.BackColor = System.Drawing.Color.White;
            this.newB.Location = new System.Drawing.Point(378, 137);
            this.newB.MaxLength = 3;
            this.newB.Name = "newB";
            this.newB.Size = new System.Drawing.Size(28, 21);
            this.newB.TabIndex = 16;
            this.newB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(newB_KeyPress);
            this.newB.Leave += new System.EventHandler(this.newB_Leave);
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(315, 169);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 41;
            this.label18.Text = "#";
            //
            // newColor
            //
            this.newColor.BackColor = System.Drawing.Color.White;
            this.newColor.Location = new System.Drawing.Point(329, 165);
            this.newColor.MaxLength = 8;
            this.newColor.Name = "newColor";
            this.newColor.Size = new System.Drawing.Size(77, 21);
            this.newColor.TabIndex = 18;
            this.newColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(newColor_KeyPress);
            this.newColor.Leave += new System.EventHandler(this.newColor_Leave);
            //
            // pnlCurrentBack
            //
            this.pnlCurrentBack.BackColor = System.Drawing.Color.White;
            this.pnlCurrentBack.Controls.Add(this.pnlCurrentColor);
            this.pnlCurrentBack.Location = new System.Drawing.Point(23, 37);
            this.pnlCurrentBack.Name = "pnlCurrentBack";
            this.pnlCurrentBack.Size = new System.Drawing.Size(130, 160);
            this.pnlCurrentBack.TabIndex = 2;
            this.pnlCurrentBack.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCurrentBack_Paint);
            //
            // pnlOldBack
            //
            this.pnlOldBack.BackColor = System.Drawing.Color.White;
            this.pnlOldBack.Controls.Add(this.pnlOldColor);
            this.pnlOldBack.Location = new System.Drawing.Point(180, 37);
            this.pnlOldBack.Name = "pnlOldBack";
            this.pnlOldBack.Size = new System.Drawing.Size(80, 80);
            this.pnlOldBack.TabIndex = 1;
            this.pnlOldBack.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlOldBack_Paint);
            //
            // pnlNewBack
            //
            this.pnlNewBack.BackColor = System.Drawing.Color.White;
            this.pnlNewBack.Controls.Add(this.pnlNewColor);
            this.pnlNewBack.Location = new System.Drawing.Point(180, 117);
            this.pnlNewBack.Name = "pnlNewBack";
            this.pnlNewBack.Size = new System.Drawing.Size(80, 80);
            this.pnlNewBack.TabIndex = 2;
            this.pnlNewBack.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlNewBack_Paint);
            //
            // btnExchange
            //
            this.btnExchange.Location = new System.Drawing.Point(300, 103);
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.Size = new System.Drawing.Size(75, 23);
            this.btnExchange.TabIndex = 13;
            this.btnExchange.Text = "交换颜色";
            this.btnExchange.UseVisualStyleBackColor = true;
            this.btnExchange.Click += new System.EventHandler(this.btnExchange_Click);
            //
            // btnScreen
            //
            this.btnScreen.Location = new System.Drawing.Point(180, 274);
            this.btnScreen.Name = "btnScreen";
            this.btnScreen.Size = new System.Drawing.Size(110, 23);
            this.btnScreen.TabIndex = 21;
            this.btnScreen.Text = "拾取屏幕点颜色";
            this.btnScreen.UseVisualStyleBackColor = true;
            this.btnScreen.Click += new System.EventHandler(this.btnScreen_Click);
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(300, 303);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 23);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "退出程序";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            // checkBoxA
            //
            this.checkBoxA.AutoSize = true;
            this.checkBoxA.Checked = true;
            this.checkBoxA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxA.Location = new System.Drawing.Point(70, 245);
            this.checkBoxA.Name = "checkBoxA";
            this.checkBoxA.Size = new System.Drawing.Size(78, 16);
            this.checkBoxA.TabIndex = 4;
            this.checkBoxA.Text = "Alpha通道";
            this.checkBoxA.UseVisualStyleBackColor = true;
            this.checkBoxA.CheckedChanged += new System.EventHandler(this.checkBoxA_CheckedChanged);
            //
            // labelSpe
            //
            this.labelSpe.AutoSize = true;
            this.labelSpe.BackColor = System.Drawing.Color.Transparent;
            this.labelSpe.Location = new System.Drawing.Point(18, 277);
            this.labelSpe.Name = "labelSpe";
            this.labelSpe.Size = new System.Drawing.Size(47, 12);
            this.labelSpe.TabIndex = 29;
            this.labelSpe.Text = "分隔符:";
            //
            // textBoxSpe
            //
            this.textBoxSpe.BackColor = System.Drawing.Color.White;
            this.textBoxSpe.Location = new System.Drawing.Point(69, 272);
            this.textBoxSpe.MaxLength = 3;
            this.textBoxSpe.Name = "textBoxSpe";
            this.textBoxSpe.Size = new System.Drawing.Size(28, 21);
            this.textBoxSpe.TabIndex = 5;
            this.textBoxSpe.Text = ",";
            //
            // btnScreenshot
            //
            this.btnScreenshot.Location = new System.Drawing.Point(180, 303);
            this.btnScreenshot.Name = "btnScreenshot";
            this.btnScreenshot.Size = new System.Drawing.Size(110, 23);
            this.btnScreenshot.TabIndex = 23;
            this.btnScreenshot.Text = "屏幕截图";
            this.btnScreenshot.UseVisualStyleBackColor = true;
            this.btnScreenshot.Click += new System.EventHandler(this.btnScreenshot_Click);
            //
            // btnHistory
            //
            this.btnHistory.Location = new System.Drawing.Point(300, 243);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(110, 23);
            this.btnHistory.TabIndex = 20;
            this.btnHistory.Text = "颜色记录";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            //
            // notifyIcon1
            //
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "颜色工具";
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.OpenWinToolStripMenuItem,
									this.toolStripSeparator2,
									this.colorToolStripMenuItem,
									this.ScreenToolStripMenuItem,
									this.SettingToolStripMenuItem,
									this.webToolStripMenuItem,
									this.toolStripSeparator1,
									this.ExitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 170);
            //
            // OpenWinToolStripMenuItem
            //
            this.OpenWinToolStripMenuItem.Name = "OpenWinToolStripMenuItem";
            this.OpenWinToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.OpenWinToolStripMenuItem.Text = "显示窗口";
            this.OpenWinToolStripMenuItem.Click += new System.EventHandler(this.OpenWinToolStripMenuItem_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            //
            // colorToolStripMenuItem
            //
            this.colorToolStripMenuItem.Name = "colorToolStripMenuItem";
            this.colorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.colorToolStripMenuItem.Text = "拾取颜色";
            this.colorToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            //
            // ScreenToolStripMenuItem
            //
            this.ScreenToolStripMenuItem.Name = "ScreenToolStripMenuItem";
            this.ScreenToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ScreenToolStripMenuItem.Text = "屏幕截图";
            this.ScreenToolStripMenuItem.Click += new System.EventHandler(this.ScreenToolStripMenuItem_Click);
            //
            // SettingToolStripMenuItem
            //
            this.SettingToolStripMenuItem.Name = "SettingToolStripMenuItem";
            this.SettingToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.SettingToolStripMenuItem.Text = "程序设置";
            this.SettingToolStripMenuItem.Click += new System.EventHandler(this.SettingToolStripMenuItem_Click);
            //
            // webToolStripMenuItem
            //
            this.webToolStripMenuItem.Name = "webToolStripMenuItem";
            this.webToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.webToolStripMenuItem.Text = "打开官网";
            this.webToolStripMenuItem.Click += new System.EventHandler(this.webToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            //
            // ExitToolStripMenuItem
            //
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ExitToolStripMenuItem.Text = "退出程序";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(428, 344);
            this.Controls.Add(this.labelSpe);
            this.Controls.Add(this.checkBoxA);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHistory);
            this.Controls.Add(this.btnScreenshot);
            this.Controls.Add(this.btnScreen);
            this.Controls.Add(this.btnExchange);
            this.Controls.Add(this.pnlNewBack);
            this.Controls.Add(this.pnlOldBack);
            this.Controls.Add(this.pnlCurrentBack);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.newColor);
            this.Controls.Add(this.oldColor);
            this.Controls.Add(this.currentColor);
            this.Controls.Add(this.currentB);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.currentG);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.newB);
            this.Controls.Add(this.oldB);
            this.Controls.Add(this.newG);
            this.Controls.Add(this.oldG);
            this.Controls.Add(this.newA);
            this.Controls.Add(this.oldA);
            this.Controls.Add(this.newR);
            this.Controls.Add(this.oldR);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxSpe);
            this.Controls.Add(this.currentA);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.currentR);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnNewColor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "颜色工具 - miveza";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.pnlCurrentBack.ResumeLayout(false);
            this.pnlOldBack.ResumeLayout(false);
            this.pnlNewBack.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

using System;

namespace ColorUtil
{
    /// <summary>
    /// 程序配置信息
    /// </summary>
    public class ConfigInfo
    {
        public static string version = "1.0";
        // 升级文件地址和官网地址，在App.config中设置
        public static string xmlUpdateUrl = ConfigAppSettings.GetValue("xmlUpdateUrl");
        public static string webUrl = ConfigAppSettings.GetValue("webUrl");
        public static string ignoreVersion = null;

        public static bool isAutoCheckUpdate = true;
        public static bool isNoPrompt = false;
        // 拾取颜色的显示方式: 0 新颜色跟随鼠标并显示浮动窗口  1 只显示浮动窗口  2 只改变新颜色
        public static int viewColorModeIndex = 0;

        // 快捷键
        public static bool isScreenKey = true;
        public static bool isScreenshotKey = true;
        public static bool isOpenWinKey = true;
        public static string strScreenKey = "(Alt+Shift+S)";
        public static string strScreenshotKey = "(Alt+Shift+A)";
        public static string strOpenWinKey = "(Alt+Shift+D)";

        // 托盘图标: 0 不显示  1 最小化到托盘  2 关闭到托盘  3 最小化和关闭都到托盘
        public static int notifyIcon = 1;
        // 截图是否包含鼠标指针、截图保存格式
        public static bool isCaptureCursor = false;
        public static string image = "jpg";

        // 颜色记录: 以'#'连接的"RRGGBBAA_记录时间"，最新的在前
        public static string historyColorList = "";
        public static string colorFavorites = "";
        public static int historyColorListMaxCount = 500;
        public const int historyColorListMaxCountLimit = 1000;

        /// <summary>
        /// 颜色记录条数超出范围时恢复默认值
        /// </summary>
        public static void checkHistoryColorListMaxCount()
        {
            if (historyColorListMaxCount < 1 || historyColorListMaxCount > historyColorListMaxCountLimit)
            {
                historyColorListMaxCount = 500;
            }
        }

        /// <summary>
        /// 添加一条颜色记录到最前面
        /// </summary>
        /// <param name="color16H">RRGGBBAA</param>
        public static void addHistoryColor(string color16H)
        {
            string item = color16H + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            historyColorList = (historyColorList == null || historyColorList == "") ? item : item + "#" + historyColorList;
            checkHistoryColor();
        }

        /// <summary>
        /// 颜色记录不超过最大条数
        /// </summary>
        public static void checkHistoryColor()
        {
            if (historyColorList == null) historyColorList = "";
            string[] list = historyColorList.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            if (list.Length > historyColorListMaxCount)
            {
                historyColorList = string.Join("#", list, 0, historyColorListMaxCount);
            }
        }

        public static void checkColorFavorites()
        {
            if (colorFavorites == null) colorFavorites = "";
        }
    }
}

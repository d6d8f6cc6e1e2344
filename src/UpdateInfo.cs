using System;

namespace ColorUtil
{
    /// <summary>
    /// 升级文件中的版本信息
    /// </summary>
    public class UpdateInfo
    {
        public string version;      // 最新版本号
        public string url;          // 下载地址
        public string notes;        // 更新说明
    }
}

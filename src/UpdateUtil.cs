using System;
using System.Net;
using System.Text;
using System.Xml;

namespace ColorUtil
{
    /// <summary>
    /// 读取服务器上的升级文件，格式:
    /// &lt;update&gt;&lt;version&gt;版本号&lt;/version&gt;&lt;url&gt;下载地址&lt;/url&gt;&lt;notes&gt;更新说明&lt;/notes&gt;&lt;/update&gt;
    /// </summary>
    public class UpdateUtil
    {
        /// <summary>
        /// 获取升级信息，无法连接服务器时返回null，升级文件无效时返回的信息没有版本号
        /// </summary>
        /// <param name="url">升级文件地址</param>
        /// <returns></returns>
        public static UpdateInfo GetUpdateInfo(string url)
        {
            string xml;
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                xml = client.DownloadString(url);
            }
            catch
            {
                return null;
            }
            UpdateInfo updateInfo = new UpdateInfo();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                updateInfo.version = getText(doc, "/update/version");
                updateInfo.url = getText(doc, "/update/url");
                updateInfo.notes = getText(doc, "/update/notes");
            }
            catch (XmlException)
            {
            }
            return updateInfo;
        }

        private static string getText(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            return (node == null) ? null : node.InnerText;
        }
    }
}

using System;
using System.Configuration;

namespace ColorUtil
{
    /// <summary>
    /// 读写程序配置文件(ColorUtil.exe.config)的appSettings
    /// </summary>
    public class ConfigAppSettings
    {
        // 每次都从文件读取，保证读到的是已保存的值
        private static Configuration openConfig()
        {
            return ConfigurationManager.OpenExeConfiguration(typeof(ConfigAppSettings).Assembly.Location);
        }

        /// <summary>
        /// 获取配置值，不存在时返回null
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetValue(string key)
        {
            KeyValueConfigurationElement element = openConfig().AppSettings.Settings[key];
            return (element == null) ? null : element.Value;
        }

        /// <summary>
        /// 添加或修改配置值并保存配置文件
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetValue(string key, string value)
        {
            Configuration config = openConfig();
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
        }
    }
}

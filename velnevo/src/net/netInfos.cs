/*
 * Reads server addresses from the appSettings of the executable's configuration file, reopening
 * that file on every property read. A key that is absent makes Settings[key] return null, and
 * reading .Value then throws NullReferenceException.
 */
using System.Configuration;

namespace velnevo.net
{
    /// <summary>
    /// 服务器地址，取自程序的配置文件(app.config)
    /// </summary>
    public static class netInfos
    {
        private static string setting(string key)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(typeof(netInfos).Assembly.Location);
            return config.AppSettings.Settings[key].Value;
        }

        public static string getLogin
        {
            get { return setting("getLogin"); }
        }

        public static string getDownLoad
        {
            get { return setting("getDownLoad"); }
        }
    }
}

using System.Collections.Generic;

namespace DBUtility
{
    /// <summary>SQL fragments kept in Web.config appSettings under their names.</summary>
    public class AppConfig
    {
        public static string GetAppConfig(string key)
        {
            return DbConnectionProvider.Text(key);
        }

        /// <summary>
        /// The fragment with {0}, {1}... filled by the values (quotes doubled); "" when every value
        /// is empty, so an unset filter adds nothing.
        /// </summary>
        public static string NewGetAppConfig(string key, params object[] values)
        {
            List<object> esc = new List<object>();
            bool any = false;
            foreach (object v in values ?? new object[0])
            {
                string s = v == null ? "" : v.ToString();
                any |= s.Length > 0;
                esc.Add(s.Replace("'", "''"));
            }
            return values != null && values.Length > 0 && !any ? "" : string.Format(DbConnectionProvider.Text(key), esc.ToArray());
        }
    }
}

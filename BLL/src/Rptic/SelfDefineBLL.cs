using System;
using System.Collections.Generic;

namespace BLL.Rptic
{
    /// <summary>User-defined field names of the WeChat detail replies.</summary>
    public static class SelfDefineBLL
    {
        /// <summary>
        /// The reply names of the customer and product columns: the web app's setting CustInfoFields
        /// ("column=name;column=name"); none set keeps the column names.
        /// </summary>
        public static IDictionary<string, string> GetCustInfo()
        {
            Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in (System.Configuration.ConfigurationManager.AppSettings["CustInfoFields"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split('=');
                if (parts.Length == 2)
                {
                    names[parts[0].Trim()] = parts[1].Trim();
                }
            }
            return names;
        }
    }
}

using System;
using System.Configuration;

namespace BLL.Interface
{
    internal partial class AddColumns
    {
        /// <summary>
        /// The extra columns the phone app expects in the reply of <paramref name="methodName"/>:
        /// the web app's setting PhoneMoreColumns.&lt;method&gt; (comma-separated); null when none is set.
        /// </summary>
        private static string[] GetMethodPhoneMoreColumns(string methodName)
        {
            string columns = ConfigurationManager.AppSettings["PhoneMoreColumns." + methodName];
            return columns == null ? null : columns.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}

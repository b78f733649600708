/*
 * Builds text from resource-held templates. FnameRandom formats the current local time with one
 * template. The nested ArgsBuilder appends each added string through a second template, follows it
 * with a separator, and ToString returns everything added so far.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    public class UpdateRalmevelDatabase
    {
        private static object LockObj = new object();

        /// <summary>
        /// 产生文件名
        /// </summary>
        public string FnameRandom()
        {
            DateTime nowtime = DateTime.Now;
            return string.Format(StringResources.GetString(6943179), nowtime);
        }

        #region ArgsBuilder
        public class ArgsBuilder
        {
            private StringBuilder _arg = new StringBuilder();

            public ArgsBuilder()
            {
                _arg.Append("");
            }
            public void Add(string str)
            {
                // A string that already contains this resource text gets one more copy of it
                // appended at its end before formatting.
                if (str.Contains(StringResources.GetString(18633)))
                {
                    str = str + StringResources.GetString(18633);
                }
                _arg.AppendFormat(StringResources.GetString(9284302), str);
                _arg.Append(StringResources.GetString(35630));
            }
            public override string ToString()
            {
                return _arg.ToString();
            }
        }
        #endregion
    }
}

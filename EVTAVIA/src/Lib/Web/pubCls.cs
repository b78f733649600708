using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>Queries of the visit-count and label-image pages on an account-set database.</summary>
    public class pubCls
    {
        /// <summary>Whether the user sees every customer's visits: the rule's query is not in this repository.</summary>
        public bool getPubiamey(string dbName, string loginId)
        {
            throw new NotSupportedException("pubCls.getPubiamey: the query that tells whether a user sees all visits is not in this repository");
        }

        /// <summary>The first value of the query's first row.</summary>
        public object getone(string dbName, string sql)
        {
            return DbHelperSQL.GetSingle(PubConstant.GetConnectionString(dbName), sql);
        }

        /// <summary>The customer codes a report allows the user: the column the report reads is not in this repository.</summary>
        public string getSingleColumn(string tableAndWhere, string loginId)
        {
            throw new NotSupportedException("pubCls.getSingleColumn: the column read from '" + tableAndWhere + "' is not in this repository");
        }

        public static DataTable getCountForcolor(string dbName, string sql)
        {
            return DbHelperSQL.Query(PubConstant.GetConnectionString(dbName), sql).Tables[0];
        }

        /// <summary>
        /// Writes a stored image to ~/UpLoadImages/&lt;domain&gt;/ and answers its address (element 0)
        /// and its file path (element 1).
        /// </summary>
        public List<object> WriteImagesToUrl(byte[] image, string name, string domainNoId)
        {
            string dir = HttpContext.Current.Server.MapPath("~/UpLoadImages/" + domainNoId);
            Directory.CreateDirectory(dir);
            string file = Path.GetFileName(string.IsNullOrEmpty(name) ? Guid.NewGuid().ToString("N") : name);
            if (Path.GetExtension(file) == "") file += ".jpg";
            string path = Path.Combine(dir, file);
            File.WriteAllBytes(path, image ?? new byte[0]);
            return new List<object> { VirtualPathUtility.ToAbsolute("~/UpLoadImages/" + domainNoId + "/" + file), path };
        }
    }
}

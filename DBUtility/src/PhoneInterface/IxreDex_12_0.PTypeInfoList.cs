/*
 * Builds a paged product query for the mobile client. A permission clause from GetLimitWhereSql
 * and one optional filter, chosen from the sort type or the keyword, are formatted into one
 * resource SQL template. The result runs through SqlHelper.ExecProcedureBySearch on the connection
 * string for Model.DBName, with paging options. A non-blank keyword wins over any sort-type
 * filter, because it is applied second and overwrites otherField.
 */
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataTable GetPTypeInfoList(GetPTypeInfoListObject Model, ref int count, int pageSize, int pageIndex)
        {
            string otherSqlWhere = "";
            // Permission clause for this user; it fills placeholder {0} of the final template.
            otherSqlWhere = otherSqlWhere + this.GetLimitWhereSql(Model.DBName, StringResources.GetString(4292255), StringResources.GetString(8307035), Model.UserName);

            StringBuilder selectSqlFiled = new StringBuilder();
            // Default filter, kept when neither a sort type nor a keyword is given.
            string otherField = StringResources.GetString(35630);

            if (!string.IsNullOrEmpty(Model.SortTypeID))
            {
                // One specific sort-type value maps to a fixed filter instead of one built from
                // the ID.
                if (Model.SortTypeID == StringResources.GetString(4634161))
                {
                    otherField = StringResources.GetString(4634168);
                }
                else
                {
                    // Doubling single quotes keeps the ID inside a quoted SQL literal; for example
                    // O'B becomes O''B.
                    string sortTypeID = Model.SortTypeID.Replace("'", "''");
                    string[] newField = new string[5];
                    newField[0] = StringResources.GetString(4634187);
                    newField[1] = sortTypeID;
                    newField[2] = StringResources.GetString(8307054);
                    newField[3] = sortTypeID;
                    newField[4] = StringResources.GetString(8307089);
                    otherField = string.Concat(newField);
                }
            }

            // Model.Keyword must not be null, since Trim runs before the emptiness check; the
            // escaped keyword is spliced into five places.
            if (!string.IsNullOrEmpty(Model.Keyword.Trim()))
            {
                string keyword = Model.Keyword.Replace("'", "''");
                string[] newField = new string[11];
                newField[0] = StringResources.GetString(8315421);
                newField[1] = keyword;
                newField[2] = StringResources.GetString(8307221);
                newField[3] = keyword;
                newField[4] = StringResources.GetString(4634473);
                newField[5] = keyword;
                newField[6] = StringResources.GetString(4634522);
                newField[7] = keyword;
                newField[8] = StringResources.GetString(8307272);
                newField[9] = keyword;
                newField[10] = StringResources.GetString(4986083);
                otherField = string.Concat(newField);
            }

            selectSqlFiled.AppendFormat(StringResources.GetString(8315502), otherSqlWhere, otherField);
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // Paging options for the search helper; this method never assigns count, so the
            // caller's ref value comes back unchanged.
            dictionary.Add("PAGECOUNT", true);
            dictionary.Add("CURRENTPAGE", pageIndex);
            dictionary.Add("PAGESIZE", pageSize);

            return SqlHelper.ExecProcedureBySearch(DataConvertFactory.GetDataConvert().GetConnectionString(Model.DBName), selectSqlFiled.ToString(), new DataTable(), dictionary);
        }
    }
}

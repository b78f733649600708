/*
 * Assembles a query from stored SQL fragments, optionally narrowed by a sign type and by a where
 * clause from the caller, and returns the whole DataSet from the named database.
 */
using Model.JsonClass;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataSet GetBtypeLastUserSign(string DbName, string sqlwhere, string SignType)
        {
            string selectSign = "";
            // A null SignType also passes this check, so the ?? below turns it into an empty value
            // before the quotes are doubled.
            if (SignType != "")
            { 
                selectSign = string.Concat(StringResources.GetString(4610617), (SignType ?? "").Replace("'", "''"), StringResources.GetString(28787)); 
            }

            StringBuilder getInfosql = new StringBuilder();
            
            getInfosql.Append(StringResources.GetString(8317292));
            getInfosql.Append(StringResources.GetString(8317560));
            getInfosql.Append(StringResources.GetString(4611156));
            getInfosql.Append(StringResources.GetString(8317796) + selectSign);
            // sqlwhere must not be null, because Trim is called on it. A blank value leaves out
            // the extra condition fragment.
            if (sqlwhere.Trim() != "")
            {
                getInfosql.Append(StringResources.GetString(28770) + sqlwhere);
            }
            getInfosql.Append(StringResources.GetString(8317873));
            getInfosql.Append(StringResources.GetString(4611562));
            getInfosql.Append(StringResources.GetString(4611826));

            return SqlHelper.Query(DataConvertFactory.GetDataConvert().GetConnectionString(DbName), getInfosql.ToString());
        }
    }
}

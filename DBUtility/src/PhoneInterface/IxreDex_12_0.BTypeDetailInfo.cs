/*
 * Looks up one business unit's detail. Its id, with null taken as empty and single quotes doubled,
 * goes between two SQL fragments, and the first result table is returned.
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
        public override DataTable GetBTypeDetailInfo(GetBTypeDetailInfoObject Model)
        {
            string sql = string.Concat(StringResources.GetString(8310093), (Model.BTypeID ?? "").Replace("'", "''"), StringResources.GetString(18361));

            return SqlHelper.Query(DataConvertFactory.GetDataConvert().GetConnectionString(Model.DBName), sql).Tables[0];
        }
    }
}

/*
 * Returns the unit rows for one product. The escaped PTypeID (null counts as empty) sits between
 * two resource SQL fragments and runs on DBName's connection; LoginID is unused.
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
        public override DataTable GetPTypeUnitList(string DBName, string LoginID, string PTypeID)
        {
            string sql = string.Concat(StringResources.GetString(8316998), (PTypeID ?? "").Replace("'", "''"), StringResources.GetString(321502));

            return SqlHelper.Query(DataConvertFactory.GetDataConvert().GetConnectionString(DBName), sql).Tables[0];
        }
    }
}

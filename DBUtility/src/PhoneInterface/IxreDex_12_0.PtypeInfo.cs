/*
 * Loads a product's detail data set by running four formatted resource queries as one batch, each
 * keyed by the escaped PTypeID. The permission filter from GetLimitWhereSql is added only for
 * system administrators or users allowed to see cost price; otherwise the last query gets an empty
 * filter. The escaped UserName goes to the third query.
 */
using Model.JsonClass;
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override DataSet GetPtypeInfo(GetPTypeDetailInfoObject model)
        {
            string sql = String.Empty;
            string sqlWhere = "";

            bool isShowCost = this.IsShowCostPrice(model.DBName, model.UserName);
            if (this.IsSysAdmin(model.DBName, model.UserName) || isShowCost)
            {
                sqlWhere = this.GetLimitWhereSql(model.DBName, StringResources.GetString(4292183), StringResources.GetString(8288863), model.UserName);
            }

            string pTypeID = (model.PTypeID ?? "").Replace("'", "''");
            sql = string.Format(StringResources.GetString(8310761), pTypeID);
            sql = sql + string.Format(StringResources.GetString(8312849), pTypeID);
            sql = sql + string.Format(StringResources.GetString(8313149), (model.UserName ?? "").Replace("'", "''"), pTypeID);
            sql = sql + string.Format(StringResources.GetString(8314575), sqlWhere, pTypeID);

            return SqlHelper.Query(DataConvertFactory.GetDataConvert().GetConnectionString(model.DBName), sql);
        }
    }
}

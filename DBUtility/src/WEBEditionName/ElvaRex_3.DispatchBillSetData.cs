/*
 * Builds and runs a paged dispatch-bill query. The request's bill type picks one of three sets of
 * fixed filter fragments and the VIP_DH value. Further fragments are appended to two separate
 * WHERE strings, depending on which request fields are filled and which state codes are chosen,
 * while the request values themselves travel only as SqlParameters. The two strings, the page
 * size, a row offset and VIP_DH are substituted into one template, and the result runs against the
 * database named by DBName. One table of the returned DataSet supplies the count written to Total,
 * and another is returned as the page of rows.
 */
using System;
using System.Linq;
using System.Text;
using static Model.Web_Query;
using System.Data.SqlClient;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Total is assigned only after the query and the cast succeed, so an exception before that
        /// leaves the caller's variable unchanged.
        /// </summary>
        public override DataTable GetDispatchBillSetData(GetDispatchBillSetDataModel data, ref int Total,string DBName)
        {
       
            // These start empty, so when no condition contributes, the matching template
            // placeholder receives an empty string.
            string VIP_DH = "";
            string Where1 = "";
            string Where2 = "";
            string DHBianHao = data.DispatchBillType;
            // The bill type is compared by exact string equality; any value matching neither
            // resource string, including null, takes the final branch.
            if (DHBianHao == StringResources.GetString(209635))
            {
                VIP_DH = StringResources.GetString(209560);
                Where1 = Where1 + StringResources.GetString(1209892);
                Where1 = Where1 + StringResources.GetString(1209929);
                Where1 = Where1 + StringResources.GetString(1209974);
            }
            else if (DHBianHao == StringResources.GetString(209579))
            {
                VIP_DH = StringResources.GetString(209560);
                Where1 = Where1 + StringResources.GetString(468106);
                Where1 = Where1 + StringResources.GetString(1209929);
            }
            else
            {
                VIP_DH = StringResources.GetString(209706);
                Where1 = Where1 + StringResources.GetString(1210882);
            }
            // These two fragments are appended whichever bill type was chosen.
            Where1 = Where1 + StringResources.GetString(1210929);
            Where1 = Where1 + StringResources.GetString(287593);
            if ((string.IsNullOrEmpty(data.DispatchGraspBeginDate) ? 1 : 0) == IntConstants.Get(180608))
            {
                Where2 = Where2 + StringResources.GetString(1210972);
            }
            // When BillDate_Begin is empty, the test depends only on whether the constant is
            // nonzero; otherwise it compares the emptiness flag of BillDate_End with a second
            // constant.
            if ((string.IsNullOrEmpty(data.BillDate_Begin)
                ? IntConstants.Get(180616)
                : ((string.IsNullOrEmpty(data.BillDate_End) ? 1 : 0) == IntConstants.Get(180612) ? 1 : 0)) != 0)
            {
                Where1 = Where1 + StringResources.GetString(1211170);
            }
            if ((string.IsNullOrEmpty(data.BillDate_Begin)
                ? IntConstants.Get(180624)
                : ((string.IsNullOrEmpty(data.DispatchDate_End) ? 1 : 0) == IntConstants.Get(180620) ? 1 : 0)) != 0)
            {
                Where2 = Where2 + StringResources.GetString(1211344);
            }
            // A DispathState matching neither constant adds no state filter; DistributionState and
            // OverdueState below follow the same pattern.
            if (data.DispathState == IntConstants.Get(180628))
            {
                Where2 = Where2 + StringResources.GetString(2224364);
            }
            else if (data.DispathState == IntConstants.Get(180632))
            {
                Where2 = Where2 + StringResources.GetString(2224429);
            }
            if (data.DistributionState == IntConstants.Get(180636))
            {
                Where2 = Where2 + StringResources.GetString(1211490);
            }
            else if (data.DistributionState == IntConstants.Get(180640))
            {
                Where2 = Where2 + StringResources.GetString(1211553);
            }
            if (data.OverdueState == IntConstants.Get(180644))
            {
                // Every element of this argument array is null, and string.Format renders null
                // arguments as empty strings, so any placeholders in the fragment come out blank.
                Where2 = Where2 + string.Format(StringResources.GetString(1211616), new object[IntConstants.Get(180648)]);
            }
            else if (data.OverdueState == IntConstants.Get(180652))
            {
                if ((string.IsNullOrEmpty(data.OverdueDay) ? 1 : 0) == IntConstants.Get(180656))
                {
                    Where2 = Where2 + string.Format(StringResources.GetString(1213588), new object[IntConstants.Get(180660)]);
                }
                else
                {
                    Where2 = Where2 + string.Format(StringResources.GetString(1215580), new object[IntConstants.Get(180664)]);
                }
            }
            // Each builder call receives a flag, two resource strings and one of the request's ID
            // values; its returned fragment is appended to Where1, or to Where2 for
            // DispatchUserID.
            Where1 = Where1 + IdListWhereClauseBuilder.Build(this, IntConstants.Get(180668) != 0, StringResources.GetString(1217550), StringResources.GetString(1217553), data.BtypeID);
            Where1 = Where1 + IdListWhereClauseBuilder.Build(this, IntConstants.Get(180672) != 0, StringResources.GetString(119805), StringResources.GetString(1217582), data.EtypeID);
            Where1 = Where1 + IdListWhereClauseBuilder.Build(this, IntConstants.Get(180676) != 0, StringResources.GetString(119805), StringResources.GetString(1217603), data.KtypeID);
            Where2 = Where2 + WhereClauseBuilder.Build(this, IntConstants.Get(180680) != 0, StringResources.GetString(119805), StringResources.GetString(1217624), data.DispatchUserID);
            if ((string.IsNullOrEmpty(data.BillCode) ? 1 : 0) == IntConstants.Get(180684))
            {
                Where1 = Where1 + StringResources.GetString(1217643);
            }
            // Every parameter is created whether or not its fragment was appended, and the request
            // values are bound here rather than written into the SQL text.
            SqlParameter[] Parameters = new SqlParameter[IntConstants.Get(180688)];
            Parameters[IntConstants.Get(180692)] = new SqlParameter(StringResources.GetString(1217708), data.DispatchBillType);
            Parameters[IntConstants.Get(180696)] = new SqlParameter(StringResources.GetString(1217743), data.DispatchGraspBeginDate);
            Parameters[IntConstants.Get(180700)] = new SqlParameter(StringResources.GetString(1217790), data.BillDate_Begin);
            Parameters[IntConstants.Get(180704)] = new SqlParameter(StringResources.GetString(1217821), data.BillDate_End);
            // A resource suffix is appended to the date text before binding; the same holds for
            // the next parameter.
            Parameters[IntConstants.Get(180708)] = new SqlParameter(StringResources.GetString(1217848), data.BillDate_Begin + StringResources.GetString(1217887));
            Parameters[IntConstants.Get(180712)] = new SqlParameter(StringResources.GetString(1217900), data.DispatchDate_End + StringResources.GetString(1217935));
            Parameters[IntConstants.Get(180716)] = new SqlParameter(StringResources.GetString(1217948), data.OverdueDay);
            // BillCode is wrapped on both sides with the same resource string before binding.
            Parameters[IntConstants.Get(180720)] = new SqlParameter(StringResources.GetString(1217971), StringResources.GetString(139251) + data.BillCode + StringResources.GetString(139251));
            string sqlFormat = StringResources.GetString(1217990);
            object[] formatArgs = new object[IntConstants.Get(180724)];
            formatArgs[IntConstants.Get(180728)] = Where1;
            formatArgs[IntConstants.Get(180732)] = Where2;
            formatArgs[IntConstants.Get(180736)] = data.PageSize;
            // Offset of the first row of the requested page, derived from Page and PageSize.
            formatArgs[IntConstants.Get(180740)] = (data.Page - IntConstants.Get(180744)) * data.PageSize;
            formatArgs[IntConstants.Get(180748)] = VIP_DH;
            // string.Format substitutes each argument once, so braces inside Where1, Where2 or
            // VIP_DH are not reparsed as placeholders.
            string sql = string.Format(sqlFormat, formatArgs);
            DataSet mainDataSet = DtHelper.GetWebSQLHelper(DBName).Query(sql, Parameters);
            DataTable dtTotal = mainDataSet.Tables[IntConstants.Get(180752)];
            // The unboxing cast needs the cell to hold an Int32; DBNull or any other type throws
            // InvalidCastException.
            Total = (int)dtTotal.Rows[IntConstants.Get(180756)][IntConstants.Get(180760)];
            return mainDataSet.Tables[IntConstants.Get(180764)];
        }
    }
}

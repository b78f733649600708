/*
 * Looks up one product-type record by ID for a phone client and packs it into a dictionary. Three
 * queries are built from resource fragments plus the caller's user code, area codes, company code
 * and ID. The first gives the main row, which GetRightTable then reshapes, and the second and
 * third give related tables. Model.ServerType decides the filter and table text for the first two
 * queries. When Model.Flag matches a resource value, the system table name is read from the
 * database first. All three queries run before the empty check.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility.PhoneInterface;
using Model;
using DBUtility;
using Holders;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 此WS方法用于根据服务器后台型号类别ID获取类别详细信息
    /// </summary> 
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        /// <summary>
        /// Returns column-name to string pairs from the first main row plus two DataTables. ResCode
        /// and ResMessage are passed by ref but never assigned here. As a side effect,
        /// Model.PTypeName is set from the main row.
        /// </summary>
        public override Dictionary<string, object> KHTGetPTypeDetailInfoByID(Model.KHTGetPTypeDetailInfoByIDModel Model, ref string ResCode, ref string ResMessage)
        {
            string LinkService = GetDataBaseLinkService(Model.UserCode);
            string C = DBUtilityP(Model.UserCode);
            string BD_16AreaCode = StringResources.GetString(22588);
            string UCode = Model.UserCode;
            // UCode and BD_16AreaCode go in by ref, so the defaults set just above remain only if
            // GetCodeTypeInfo leaves them unchanged.
            GetCodeTypeInfo(Model.UserCode, ref UCode, ref BD_16AreaCode);
            string BD_17Area = GetData(Model.UserCode, Model.CompanyCode);
            string IDWhere = "";
            string whereP_PTypeInfo = "";
            Dictionary<string, object> ReObj = new Dictionary<string, object>();
            string SQL;
            DataTable Dt, T2, T3;
            // This branch builds the ID filter from user and area codes. The other branch uses a
            // fixed filter and points the type clause at systableName.
            if (Model.ServerType == StringResources.GetString(5366097))
            {
                IDWhere = string.Format(StringResources.GetString(7570522), UCode, BD_16AreaCode, BD_17Area);
                whereP_PTypeInfo = StringResources.GetString(5390701);
            }
            else
            {
                string systableName = StringResources.GetString(4471657);
                string modeCode = Model.Flag;
                if (modeCode == StringResources.GetString(4471733))
                {
                    // Flag is spliced into the lookup text, and Rows[0] requires the lookup to
                    // return at least one row.
                    string strNewSql = string.Format(StringResources.GetString(5342333) + modeCode + StringResources.GetString(5342553));
                    systableName = new DataBaseFactory().GetDataBase(Model.UserCode).Query(strNewSql).Tables[0].Rows[0][StringResources.GetString(358814)].ToString();
                }
                // Formatted with no arguments, so the resource text is used as it stands.
                IDWhere = string.Format(StringResources.GetString(5390772));
                whereP_PTypeInfo = StringResources.GetString(5390948) + systableName + StringResources.GetString(5390969);
            }
            string SQLFormat = StringResources.GetString(7570806) + LinkService + StringResources.GetString(5391248) + whereP_PTypeInfo
                + StringResources.GetString(5391612) + Model.CompanyCode + StringResources.GetString(5395644);
            // In order, the arguments are the escaped ID, C, IDWhere and SType. LinkService and
            // CompanyCode are joined into the format text itself, so any braces in them would be
            // read as placeholders.
            SQL = string.Format(SQLFormat, new object[] { EscapeSqlLiteral(Model.ID), C, IDWhere, Model.SType });
            Dt = new DataBaseFactory().GetDataBase(Model.UserCode).Query(SQL).Tables[0];
            // Dt is replaced by whatever GetRightTable returns for this menu, user, company and
            // SType.
            Dt = GetRightTable(Model.MenuCode, Model.UserCode, Model.CompanyCode, Dt, Model.SType, "");

            if (Model.ServerType == StringResources.GetString(5366097))
            {
                SQL = string.Format(StringResources.GetString(5395956), new object[] { EscapeSqlLiteral(Model.ID), UCode, BD_16AreaCode, BD_17Area });
            }
            else
            {
                // Repeats the system-table lookup, so a matching Flag queries the database a
                // second time for the same name.
                string systableName = StringResources.GetString(4471657);
                string modeCode = Model.Flag;
                if (modeCode == StringResources.GetString(4471733))
                {
                    string strNewSql = string.Format(StringResources.GetString(5342333) + modeCode + StringResources.GetString(5342553));
                    systableName = new DataBaseFactory().GetDataBase(Model.UserCode).Query(strNewSql).Tables[0].Rows[0][StringResources.GetString(358814)].ToString();
                }
                // systableName is spliced in three times, and the escaped ID is the only format
                // argument.
                SQL = string.Format(StringResources.GetString(5397990) + systableName + StringResources.GetString(5367327) + systableName
                    + StringResources.GetString(5398310) + systableName + StringResources.GetString(5398393), EscapeSqlLiteral(Model.ID));
            }
            T2 = new DataBaseFactory().GetDataBase(Model.UserCode).Query(SQL).Tables[0];

            SQL = string.Format(StringResources.GetString(5400407), EscapeSqlLiteral(Model.ID), C);
            T3 = new DataBaseFactory().GetDataBase(Model.UserCode).Query(SQL).Tables[0];

            // An ID with no main row returns an empty dictionary, even though T2 and T3 were
            // already fetched.
            if (Dt.Rows.Count == 0)
            {
                return ReObj;
            }
            Model.PTypeName = Dt.Rows[0][StringResources.GetString(5401165)].ToString();

            // Resource keys for the 21 columns copied from the main row. Every key must be a
            // column of Dt, and a repeated key would make Add throw.
            int[] fields = new int[] { 525037, 5401165, 5401174, 5401193, 1103943, 1103960, 139508, 767886, 1401478, 236267,
                236217, 5401212, 5401231, 5401246, 5401271, 359048, 5401296, 5401319, 5401342, 5401367, 5401386 };
            foreach (int field in fields)
            {
                string fieldName = StringResources.GetString(field);
                // ToString turns DBNull into an empty string.
                ReObj.Add(fieldName, Dt.Rows[0][fieldName].ToString());
            }
            // These two entries hold whole DataTables rather than strings, so the dictionary mixes
            // value types.
            ReObj.Add(StringResources.GetString(5401403), T2);
            ReObj.Add(StringResources.GetString(5002564), T3);
            return ReObj;
        }
    }
}

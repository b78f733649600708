/*
 * Reads the details of one product record by its ID, in either scene 3, which uses companyId from
 * the parameters, or a user scene that first looks up the user's company ID. Three queries run on
 * the helper for Unit: the detail row, which is then passed through FilterDataTable; related rows;
 * and owned rows. The first detail row is flattened into string entries by column name, and its
 * value is written to Model.sysGuid. The other two tables are added as entries. SqlName limits the
 * data_table name to letters, digits, underscore and dot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using Holders;

namespace DBUtility.PhoneInterface
{

    public partial class IxreDex_12_0 : BasePhoneInterface
    {

        public override Dictionary<string, object> KHTGetPTypeDetailInfoByID(KHTGetPTypeDetailInfoByIDModel Model, ref string ResCode, ref string ResMessage)
        {
            // Unit determines the table name, the owner code and the database helper used by every
            // query below.
            string unit = DBUtilityCommon.GetParamValue(Model, "Unit");
            string tableName = GetTableName(unit);
            string ownerCode = GetOwnerCode(unit);

            string companyCondition = "";
            string companyTable = "";
            Dictionary<string, object> NewDictionary = new Dictionary<string, object>();
            string sql;
            DataTable dt_Detail, dt_Related, dt_Owned;

            // In scene 3, the company condition is built from the companyId parameter passed
            // through SqlValue.
            if (DBUtilityCommon.GetParamValue(Model, "AppSceneType") == "3")
            {
                companyCondition = string.Format(StringResources.GetString(8865624), SqlValue(DBUtilityCommon.GetParamValue(Model, "companyId")));
                companyTable = StringResources.GetString(8865922);
            }
            else
            {
                //根据用户获取公司id
                string whereStr = DBUtilityCommon.GetParamValue(Model, "userid");
                // In the user scene, one resource string in the userid value is replaced by
                // another and the result is wrapped into a lookup query. The company ID is read
                // from the first row, so an empty lookup result throws.
                string sqlGetUserRoleCompanyID = string.Format(string.Concat(StringResources.GetString(5742397),
                    whereStr.Replace(StringResources.GetString(270864), StringResources.GetString(5742805)), StringResources.GetString(28787)));
                string companyId = new DbHelperFactory().GetHelper(unit).Query(sqlGetUserRoleCompanyID).Tables[0].Rows[0][StringResources.GetString(4472138)].ToString();
                companyCondition = string.Format(string.Concat(StringResources.GetString(5742814), companyId, StringResources.GetString(8866021)));
                companyTable = StringResources.GetString(8866207);
            }

            //通过主键直接读取产品详细信息
            sql = string.Format(string.Concat(StringResources.GetString(8866318), tableName, StringResources.GetString(8866528), companyTable,
                StringResources.GetString(8866886), SqlName(DBUtilityCommon.GetParamValue(Model, "data_table")), StringResources.GetString(8870170)),
                SqlValue(DBUtilityCommon.GetParamValue(Model, "id")), ownerCode, companyCondition, SqlValue(DBUtilityCommon.GetParamValue(Model, "UserId")));
            // The detail query joins the table name, the company table and the data_table name
            // checked by SqlName. It then fills in id, owner code, company condition and UserId.
            dt_Detail = new DbHelperFactory().GetHelper(unit).Query(sql).Tables[0];
            // FilterDataTable receives queryType, Unit, data_table and UserId with an empty last
            // argument, and its output replaces the raw table.
            dt_Detail = FilterDataTable(DBUtilityCommon.GetParamValue(Model, "queryType"), unit, DBUtilityCommon.GetParamValue(Model, "data_table"),
                dt_Detail, DBUtilityCommon.GetParamValue(Model, "UserId"), "");

            // The related-rows query repeats the scene split, so the user scene runs the company
            // lookup a second time.
            if (DBUtilityCommon.GetParamValue(Model, "AppSceneType") == "3")
            {
                sql = string.Format(StringResources.GetString(8870492), SqlValue(DBUtilityCommon.GetParamValue(Model, "id")), SqlValue(DBUtilityCommon.GetParamValue(Model, "companyId")));
            }
            else
            {
                string whereStr = DBUtilityCommon.GetParamValue(Model, "userid");
                string sqlGetUserRoleCompanyID = string.Format(string.Concat(StringResources.GetString(5742397),
                    whereStr.Replace(StringResources.GetString(270864), StringResources.GetString(5742805)), StringResources.GetString(28787)));
                string companyId = new DbHelperFactory().GetHelper(unit).Query(sqlGetUserRoleCompanyID).Tables[0].Rows[0][StringResources.GetString(4472138)].ToString();
                sql = string.Format(string.Concat(StringResources.GetString(8872486), companyId, StringResources.GetString(8874618), companyId,
                    StringResources.GetString(8875052)), SqlValue(DBUtilityCommon.GetParamValue(Model, "id")));
            }
            dt_Related = new DbHelperFactory().GetHelper(unit).Query(sql).Tables[0];

            sql = string.Format(StringResources.GetString(5400407), SqlValue(DBUtilityCommon.GetParamValue(Model, "id")), ownerCode);
            dt_Owned = new DbHelperFactory().GetHelper(unit).Query(sql).Tables[0];

            // All three queries have already run at this point. An empty detail result returns an
            // empty dictionary and leaves sysGuid unchanged.
            if (dt_Detail.Rows.Count == 0)
            {
                return NewDictionary;
            }
            // sysGuid on the caller's model is overwritten before the dictionary is built.
            Model.sysGuid = dt_Detail.Rows[0][StringResources.GetString(5401165)].ToString();

            int[] detailColumns = new int[]
            {
                525037, 5401165, 5401174, 5401193, 1103943, 1103960, 139508, 767886, 1401478, 236267, 236217,
                5401212, 5401231, 5401246, 5401271, 359048, 5401296, 5401319, 5401342, 5401367, 5401386
            };
            // Each of the 21 configured columns is copied as a string from the first detail row,
            // and a missing column throws.
            foreach (int column in detailColumns)
            {
                string columnName = StringResources.GetString(column);
                DBUtilityCommon.AddDictionary(NewDictionary, columnName, dt_Detail.Rows[0][columnName].ToString());
            }

            DBUtilityCommon.AddDictionary(NewDictionary, StringResources.GetString(5401403), dt_Related);
            DBUtilityCommon.AddDictionary(NewDictionary, StringResources.GetString(5002564), dt_Owned);

            return NewDictionary;
        }

        private static string SqlName(string value)
        {
            // Null or empty names pass through unchanged. Any character other than a letter,
            // digit, underscore or dot raises ArgumentException; for example, dbo.Items passes
            // while Items;x fails.
            if (string.IsNullOrEmpty(value)) return value;
            foreach (char c in value)
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
                    throw new ArgumentException("data_table");
            }
            return value;
        }
    }
}

/*
 * Builds the header and the detail lists of a supplier/customer check bill for Model.CustomerNo.
 * It uses query text looked up from Holders.StringResources and indexes looked up from
 * Holders.IntConstants. Both methods first get a table name from GetTableName and splice it into
 * the SQL text. The header method runs two queries and copies a list of columns from the first
 * result into a dictionary. It also adds the second result as one table entry. The body method
 * builds its query from an array of string pieces and returns one result table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        /// <summary>
        /// 获取[进销存[供应商/客户]检查单主体]
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override Dictionary<string, Object> KHTGetAPARCheckBillHeadOfPTypeBill(Model.GetAPARStrModel.KHTGetAPARCheckBillHeadOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            Dictionary<string, Object> dictionaryResult = new Dictionary<string, object>();
            string UserID = "";
            UserID = this.GetTableName(Model.FUCompanyID, Holders.StringResources.GetString(119713), Model.UserID);
            // The table name from GetTableName sits between two resource strings, and CustomerNo
            // and UserID then fill the {0} and {1} slots.
            string Filter = string.Format(Holders.StringResources.GetString(5378059) + UserID + Holders.StringResources.GetString(5380593), Model.CustomerNo, Model.UserID);
            DataTable dtA1 = Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(Filter).Tables[Holders.IntConstants.Get(266232)];
            Filter = string.Format(Holders.StringResources.GetString(5380947), Model.CustomerNo, Billtype.GetBillTypeName(Model.FUCompanyID, Model.UserID));
            DataTable dtA3 = Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(Filter).Tables[Holders.IntConstants.Get(266236)];

            #region "返回表"
            // Each key names a column to copy. The row read for position index is looked up with
            // key 266240 + index * 4, so position 0 uses 266240 and position 1 uses 266244.
            int[] fieldKeys = { 5381777, 1314375, 119713, 1522254, 119743, 5381800, 5381821, 5381844, 5381871, 5381892, 5381911, 5381938, 4440836, 359048 };
            for (int index = 0; index < fieldKeys.Length; index++)
            {
                string field = Holders.StringResources.GetString(fieldKeys[index]);
                // Convert.ToString turns a DBNull cell into "". Dictionary.Add throws if two keys
                // resolve to the same field name.
                dictionaryResult.Add(field, Convert.ToString(dtA1.Rows[Holders.IntConstants.Get(266240 + index * 4)][field]));
            }
            // The second query's whole table is added under one more resource-named key, after the
            // scalar fields.
            dictionaryResult.Add(Holders.StringResources.GetString(5381969), dtA3);
            #endregion
            return dictionaryResult;
        }

        /// <summary>
        /// 获取[进销存[供应商/客户]检查单明细]
        /// </summary>
        /// <param name="Model"></param>
        /// <param name="ResCode"></param>
        /// <param name="ResMessage"></param>
        /// <returns></returns>
        public override DataTable KHTGetAPARCheckBillBodyOfPTypeBill(Model.GetAPARStrModel.KHTGetAPARCheckBillBodyOfPTypeBill Model, ref string ResCode, ref string ResMessage)
        {
            string CurrentPeriod = WebDependentAssemblyAccess.getTableIDCondition_KHT(this, Model.FUCompanyID);
            string UserID = "";
            // Here the table name is looked up with PBizType as the third argument, where the
            // header method passes UserID.
            UserID = this.GetTableName(Model.FUCompanyID, Holders.StringResources.GetString(119713), Model.PBizType);
            string verifyingDate = "";
            // PBizType picks one of two resource strings, and that string fills the second slot of
            // the query pieces.
            if (Model.PBizType == Holders.StringResources.GetString(24491))
            {
                verifyingDate = Holders.StringResources.GetString(5381998);
            }
            else
            {
                verifyingDate = Holders.StringResources.GetString(5382168);
            }
            string[] SetCommVal = new string[Holders.IntConstants.Get(266296)];
            SetCommVal[Holders.IntConstants.Get(266300)] = Holders.StringResources.GetString(5382205);
            SetCommVal[Holders.IntConstants.Get(266304)] = verifyingDate;
            SetCommVal[Holders.IntConstants.Get(266308)] = Holders.StringResources.GetString(5382937);
            SetCommVal[Holders.IntConstants.Get(266312)] = UserID;
            SetCommVal[Holders.IntConstants.Get(266316)] = Holders.StringResources.GetString(5383999);
            // string.Concat joins the slots in index order and treats any slot left null as empty.
            // CustomerNo then fills {0} and CurrentPeriod fills {1}.
            string Filter = string.Format(string.Concat(SetCommVal), Model.CustomerNo, CurrentPeriod);
            return Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(Filter).Tables[Holders.IntConstants.Get(266320)];

        }
    }
}

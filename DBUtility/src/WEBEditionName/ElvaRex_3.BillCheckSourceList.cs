/*
 * Builds a filtered, paged list of orders for conversion analysis by assembling three SQL
 * condition fragments from the query object. The fragments are bill conditions, a second set that
 * starts from a database setting, and check conditions. A first query counts the matching rows
 * through the `ref` count, and a second query built from the same fragments returns one page. Both
 * queries share a single parameter array, so every parameter added while filtering must suit both
 * SQL templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取转单分析用的订单列表信息
        /// </summary>
        public override DataTable GetBillCheckSourceList(int start, int length, ref int count, Model.Web_Query.Query_BillCheck qbc,string DBName)
        {
            // These three condition strings only grow by appending, and each is later substituted
            // into the format templates, so every added piece must begin with its own leading
            // connector.
            string BillWhere = "";
            string StrisTaxrate = "";
            string CheckWhere = "";

            List<SqlParameter> sqlparams = new List<SqlParameter>();
            // The first row of this settings query decides how StrisTaxrate begins; with no rows,
            // or a blank value in that column, StrisTaxrate starts empty.
            DataTable taxrateDT = new DbHelperSQL(DBName).Query(StringResources.GetString(330592)).Tables[0];

            if (taxrateDT.Rows.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(taxrateDT.Rows[0][StringResources.GetString(330766)].ToString()))
                {
                    if (taxrateDT.Rows[0][StringResources.GetString(330766)].ToString() == StringResources.GetString(330787))
                    {
                        StrisTaxrate = StrisTaxrate + StringResources.GetString(330806);
                    }
                    else
                    {
                        StrisTaxrate = StrisTaxrate + StringResources.GetString(330843);
                    }
                }
            }

            // The date filter applies only when both ends are given; each date is added under two
            // parameter names so that both parts of the SQL can bind it.
            if (!string.IsNullOrWhiteSpace(qbc.BDate) && !string.IsNullOrWhiteSpace(qbc.EDate))
            {
                BillWhere = BillWhere + " and a.dDate between @BDate and @EDate ";
                StrisTaxrate = StrisTaxrate + StringResources.GetString(2441245);
                sqlparams.Add(new SqlParameter("@BDate", Convert.ToDateTime(qbc.BDate).ToString(StringResources.GetString(1672131))));
                sqlparams.Add(new SqlParameter("@EDate", Convert.ToDateTime(qbc.EDate).ToString(StringResources.GetString(1672193))));
                sqlparams.Add(new SqlParameter(StringResources.GetString(1671951), Convert.ToDateTime(qbc.BDate).ToString(StringResources.GetString(1672131))));
                sqlparams.Add(new SqlParameter(StringResources.GetString(1671976), Convert.ToDateTime(qbc.EDate).ToString(StringResources.GetString(1672193))));
            }
            if (!string.IsNullOrWhiteSpace(qbc.Supplier) && !string.IsNullOrWhiteSpace(qbc.cVenCode))
            {
                CheckWhere = CheckWhere + StringResources.GetString(1671997);
                sqlparams.Add(new SqlParameter(StringResources.GetString(1672104), Convert.ToDateTime(qbc.Supplier).ToString(StringResources.GetString(1672131))));
                sqlparams.Add(new SqlParameter(StringResources.GetString(1672170), Convert.ToDateTime(qbc.cVenCode).ToString(StringResources.GetString(1672193))));
            }
            // The ternary only tests that cVenName is not blank; the name is wrapped in the same
            // resource string on both sides and bound under two names.
            if ((string.IsNullOrWhiteSpace(qbc.cVenName) ? 0 : 1) == 1)
            {
                BillWhere = BillWhere + " and a.cVenName like '%'+@Type1+'%' ";
                StrisTaxrate = StrisTaxrate + StringResources.GetString(331417);
                sqlparams.Add(new SqlParameter("@Type1", StringResources.GetString(139251) + qbc.cVenName + StringResources.GetString(139251)));
                sqlparams.Add(new SqlParameter(StringResources.GetString(1672381), StringResources.GetString(139251) + qbc.cVenName + StringResources.GetString(139251)));
            }
            // The comma list is split with empty entries kept and each code is quoted with single
            // quotes doubled, so "P01,O'B" becomes 'P01','O''B' and "A,,B" gives 'A','','B'.
            if (!string.IsNullOrWhiteSpace(qbc.cPersonCode))
            {
                char[] PersonSpilt = new char[1];
                PersonSpilt[0] = ',';
                List<string> PersonList = qbc.cPersonCode.Split(PersonSpilt).ToList<string>();
                for (int k = 0; k < PersonList.Count; k += 1)
                {
                    PersonList[k] = "'" + PersonList[k].Replace("'", "''") + "'";
                }
                string personcodes = string.Join(",", PersonList);
                BillWhere = BillWhere + StringResources.GetString(331484) + personcodes + ")";
                StrisTaxrate = StrisTaxrate + StringResources.GetString(331525) + personcodes + ")";
            }
            // Docode codes are quoted the same way as person codes and inlined into both IN lists
            // rather than bound as parameters.
            string doccodes = "";
            if (!string.IsNullOrWhiteSpace(qbc.Docode))
            {
                char[] DocodeSpilt = new char[1];
                DocodeSpilt[0] = ',';
                List<string> docodes = qbc.Docode.Split(DocodeSpilt).ToList<string>();
                for(int i=0;i<docodes.Count;i+=1)
                {
                    docodes[i] = "'" + docodes[i].Replace("'", "''") + "'";
                }
                doccodes = string.Join(",", docodes);
                BillWhere = BillWhere + " and a.cCode in (" + doccodes + ")";
                StrisTaxrate = StrisTaxrate + StringResources.GetString(331607) + doccodes + ")";
            }
            // Inventory codes follow the same split, quote and join steps, feeding both BillWhere
            // and StrisTaxrate.
            if (!string.IsNullOrWhiteSpace(qbc.cInvCode))
            {
                char[] InvCodeSpilt = new char[1];
                InvCodeSpilt[0] = ',';
                List<string> InvCodeList = qbc.cInvCode.Split(InvCodeSpilt).ToList<string>();
                for (int n = 0; n < InvCodeList.Count; n += 1)
                {
                    InvCodeList[n] = "'" + InvCodeList[n].Replace("'", "''") + "'";
                }
                string invcodes = string.Join(",", InvCodeList);
                BillWhere = BillWhere + StringResources.GetString(331648) + invcodes + ")";
                StrisTaxrate = StrisTaxrate + StringResources.GetString(331689) + invcodes + ")";
            }
            // Contract values are bound as numbered parameters, so "X,Y" yields @Contract0 and
            // @Contract1, and only CheckWhere gets this condition.
            if (!string.IsNullOrWhiteSpace(qbc.Contract))
            {
                char[] ContractSpilt = new char[1];
                ContractSpilt[0] = ',';
                List<string> ContractList = qbc.Contract.Split(ContractSpilt).ToList<string>();
                List<string> ContractParams = new List<string>();
                for (int c = 0; c < ContractList.Count; c += 1)
                {
                    string pname = "@Contract" + c;
                    ContractParams.Add(pname);
                    sqlparams.Add(new SqlParameter(pname, ContractList[c]));
                }
                CheckWhere = CheckWhere + StringResources.GetString(331730) + string.Join(",", ContractParams) + ")";
            }

            // Each fragment has its own default state list; a Stade filter narrows each one
            // separately.
            string BillStates = StringResources.GetString(331769);
            string TaxrateStates = StringResources.GetString(331784);
            if (!string.IsNullOrWhiteSpace(qbc.Stade))
            {
                char[] StateSpilt = new char[1];
                StateSpilt[0] = ',';
                List<string> BillStateList = BillStates.Split(StateSpilt).ToList<string>();
                List<string> TaxrateStateList = TaxrateStates.Split(StateSpilt).ToList<string>();
                // Intersect keeps the order of StadeList and drops duplicates. If none of the
                // requested states appear in a list, that list falls back to the same resource
                // string instead of being left empty.
                List<string> StadeList = qbc.Stade.Split(StateSpilt).ToList<string>();

                List<string> BillSelected = StadeList.Intersect(BillStateList).ToList<string>();
                BillStates = string.Join(",", BillSelected) == "" ? StringResources.GetString(28622) : string.Join(",", BillSelected);
                List<string> TaxrateSelected = StadeList.Intersect(TaxrateStateList).ToList<string>();
                TaxrateStates = string.Join(",", TaxrateSelected) == "" ? StringResources.GetString(28622) : string.Join(",", TaxrateSelected);
            }
            // The state conditions are appended even when Stade is blank, using the default lists,
            // so every query is limited by state.
            BillWhere = BillWhere + StringResources.GetString(331811) + BillStates + ")";
            StrisTaxrate = StrisTaxrate + StringResources.GetString(331854) + TaxrateStates + ")";

            // The same array is passed to both the count query and the page query.
            SqlParameter[] CountParameter = sqlparams.ToArray<SqlParameter>();//转成数组方便SqlHelper函数的传参数

            string strsql_Count = string.Format(StringResources.GetString(2441350), BillWhere, StrisTaxrate, CheckWhere);
            // The count is the number of rows the count query returns, not a scalar read from it.
            count = new DbHelperSQL(DBName).Query(strsql_Count, CountParameter).Tables[0].Rows.Count;

            // In this template, {0} is length and {3} is start, both inlined as numbers. BillWhere
            // fills {1} and {4}, StrisTaxrate fills {2} and {5}, and CheckWhere fills {6} and {7}.
            string strsql_Date = string.Format(StringResources.GetString(2445054), length, BillWhere, StrisTaxrate, start, BillWhere, StrisTaxrate, CheckWhere, CheckWhere);

            return new DbHelperSQL(DBName).Query(strsql_Date, CountParameter).Tables[0];
        }

    }

}

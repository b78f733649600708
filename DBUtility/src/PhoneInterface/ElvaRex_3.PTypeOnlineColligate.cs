/*
 * Builds query text from resource templates and database lookups, runs it and returns the rows as
 * a DataSet, and maps price-type codes to price column names. GetPTypeOnlineColligateData builds a
 * price-rule filter keyed first by model.GodownID and then by model.PostWeb. It puts a
 * customer-dependent fragment before that filter and, when a price type is given, prefixes a
 * statement built from a scalar lookup. The whole text runs through the helper that
 * model.VersionNo selects. GetPriceType is a standalone static mapping that shares no state with
 * it.
 */
using System;
using System.Text;
using System.Data;
using Model.JsonClass;
using System.Data.SqlClient;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 该类为调用ERPV3系统的接口类
    /// </summary>
    public partial class ElvaRex_3 : BasePhoneInterface
    {

        /// <summary>
        /// 获取产品的在线加权值
        /// </summary>
        /// <param name="model">类</param>
        public override DataSet GetPTypeOnlineColligateData(GetPTypeImageRootListObject model)
        {
            string outPType = "";
            string outwhichpara = "";
            string whichwhere = "";
            string sql = string.Empty;
            // The warehouse lookup runs first because whether its result is empty decides which
            // helper supplies the PostWeb rule.
            sql += GetPTypeIDInPriceRule(StringResources.GetString(4470025), StringResources.GetString(4836708), model.GodownID);
            // An empty warehouse result makes the PostWeb rule come from the same helper;
            // otherwise the Big variant is appended after the existing text, so both pieces are
            // kept.
            if (string.IsNullOrEmpty(sql))
            {
                sql += GetPTypeIDInPriceRule(StringResources.GetString(4470025), StringResources.GetString(4836729), model.PostWeb);
            }
            else
            {
                sql += GetPTypeIDInPriceRuleBig(StringResources.GetString(4836729), model.PostWeb);
            }

            whichwhere += GetVIPPrice(model.VersionNo, StringResources.GetString(4292183), StringResources.GetString(4836748), model.CustomerID);
            // Only a non-empty PriceType costs an extra database round-trip; an empty string
            // leaves outPType empty before the main statement is appended.
            if (model.PriceType != "")
            {
                outPType = string.Format(StringResources.GetString(4836769), model.PriceType);
                // Convert.ToString turns a null scalar into "", which the next line then replaces
                // with a resource default.
                outwhichpara = Convert.ToString(DBHelperMySQL.Quality().GetDBHelper(model.VersionNo).GetSingle(outPType)).Trim();
                outwhichpara = outwhichpara == "" ? StringResources.GetString(4714428) : outwhichpara;
                // The looked-up value and NID, with one resource substring replaced, fill the
                // prefix template; the main statement is appended to this prefix rather than
                // replacing it.
                outPType = string.Format(StringResources.GetString(4836903), outwhichpara,
                    model.NID.Replace(StringResources.GetString(18350), StringResources.GetString(4838005)));
            }
            else
            {
                outPType = "";
            }

            // NID's substring is replaced here with a different resource value than in the prefix,
            // so the two statements see NID in different forms.
            outPType += string.Format(StringResources.GetString(7288284), whichwhere + sql,
                model.NID.Replace(StringResources.GetString(18350), StringResources.GetString(64599)));
            // The same VersionNo-selected helper as the scalar lookup runs the combined text.
            return DBHelperMySQL.Quality().GetDBHelper(model.VersionNo).QueryAdapter(outPType);
        }

        #region PriceType

        /// <summary>
        /// Two code families share targets: "CPrice1" to "CPrice10" become "Price1" to "Price10",
        /// and the named codes map to "Price1" to "Price9" in order, so "CPriceYZ" and "CPrice3"
        /// both give "Price3".
        /// </summary>
        public static string GetPriceType(string PriceType)
        {
            // The input is copied so the parameter can be reused to hold the result.
            string temJson = PriceType;
            switch (temJson)
            {
                case "CPrice1":
                    {
                        PriceType = "Price1";
                        break;
                    }
                case "CPrice2":
                    {
                        PriceType = "Price2";
                        break;
                    }
                case "CPrice3":
                    {
                        PriceType = "Price3";
                        break;
                    }
                case "CPrice4":
                    {
                        PriceType = "Price4";
                        break;
                    }
                case "CPrice5":
                    {
                        PriceType = "Price5";
                        break;
                    }
                case "CPrice6":
                    {
                        PriceType = "Price6";
                        break;
                    }
                case "CPrice7":
                    {
                        PriceType = "Price7";
                        break;
                    }
                case "CPrice8":
                    {
                        PriceType = "Price8";
                        break;
                    }
                case "CPrice9":
                    {
                        PriceType = "Price9";
                        break;
                    }
                case "CPrice10":
                    {
                        PriceType = "Price10";
                        break;
                    }
                case "CPriceDI":
                    {
                        PriceType = "Price1";
                        break;
                    }
                case "CPriceDZ":
                    {
                        PriceType = "Price2";
                        break;
                    }
                case "CPriceYZ":
                    {
                        PriceType = "Price3";
                        break;
                    }
                case "CPriceYD":
                    {
                        PriceType = "Price4";
                        break;
                    }
                case "CPriceYJ":
                    {
                        PriceType = "Price5";
                        break;
                    }
                case "CPriceHF":
                    {
                        PriceType = "Price6";
                        break;
                    }
                case "CPricewms":
                    {
                        PriceType = "Price7";
                        break;
                    }
                case "CPriceO":
                    {
                        PriceType = "Price8";
                        break;
                    }
                case "CPriceJsls":
                    {
                        PriceType = "Price9";
                        break;
                    }
                // Matching is exact and case-sensitive, so "cprice1" lands here and returns
                // "CPrice"; a null input also lands here, so the method never returns null.
                default:
                    {
                        PriceType = "CPrice";
                        break;
                    }
            }
            return PriceType;
        }
        #endregion
    }
}

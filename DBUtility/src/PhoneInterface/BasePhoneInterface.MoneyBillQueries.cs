/*
 * Builds SQL text for money bills from request models, joining fragments looked up by numeric key
 * in StringResources with values taken from the model. It then runs that text through a DbHelper
 * chosen by the model's DbName and returns the first table of the result. GetMoneyBillList
 * assembles a list query step by step and adds a filter only for each criterion that is non-empty.
 * GetMoneyBillImage and GetMoneyBillAuditDetail each look up one bill by its SerialNo. Each model
 * value spliced into the SQL passes through EscapeSqlText first, and no state is kept between
 * calls.
 */
using System;
using System.Linq;
using System.Text;
using Model;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口类
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 获取所有金额单的列表
        /// </summary>
        /// <param name="gmbm">审核信息</param>
        /// <returns>DataTable</returns>
        /// <exception cref="Exception">如果报错，传回Exception</returns>
        public DataTable GetMoneyBillList(Model.JsonClass.GetMoneyBillListModel gmbm)
        {
            // Fails before any SQL is built when the model's JSON form is null or empty; that same
            // JSON text is later spliced into the query as a search value.
            if (string.IsNullOrEmpty(gmbm.JSonToString()))
            {
                throw new Exception("JSON转换错误！！！！");
            }

            // Several of the appends that follow choose between two fragments depending on whether
            // SrhKey equals one fixed resource value, so one builder yields two query shapes.
            StringBuilder strSql = new StringBuilder(StringResources.GetString(5652480));
            strSql.Append(StringResources.GetString(5652632));
            strSql.Append((gmbm.SrhKey == StringResources.GetString(24335) ? StringResources.GetString(5652825) : StringResources.GetString(5652780)) + StringResources.GetString(5652874));
            strSql.Append((gmbm.SrhKey == StringResources.GetString(24335) ? StringResources.GetString(5653103) : StringResources.GetString(5653082)) + StringResources.GetString(5653126));
            strSql.Append((StringResources.GetString(18350) + gmbm.SrhKey == StringResources.GetString(5653157) ? StringResources.GetString(5653166) : StringResources.GetString(39851)) + StringResources.GetString(5653187));
            strSql.Append(StringResources.GetString(5653216) + (gmbm.SrhKey == StringResources.GetString(24335) ? StringResources.GetString(5653377) : StringResources.GetString(5653360)));
            strSql.Append(gmbm.SrhKey == StringResources.GetString(24335) ? StringResources.GetString(5653501) : StringResources.GetString(5653396));
            strSql.Append(StringResources.GetString(18350) + gmbm.SrhKey == StringResources.GetString(5653157) ? StringResources.GetString(5653612) : "");
            strSql.Append(StringResources.GetString(5653713));
            strSql.Append(StringResources.GetString(5653836));

            // The extra fragment is appended only when SerOpt equals the second option value; any
            // other SerOpt, including the first option or empty, leaves it out.
            if (gmbm.SerOpt != StringResources.GetString(22585) && gmbm.SerOpt == StringResources.GetString(22588))
            {
                strSql.Append(StringResources.GetString(5653951));
            }

            // Starts the filter section. Each optional condition below is appended only when its
            // value is non-empty, so an empty criterion widens the result instead of matching
            // blank values.
            strSql.Append(StringResources.GetString(5654107));

            if (!string.IsNullOrEmpty(gmbm.CompanyId))
            {
                strSql.Append(StringResources.GetString(5654152) + EscapeSqlText(gmbm.CompanyId) + StringResources.GetString(160663));
            }
            if (!string.IsNullOrEmpty(gmbm.DepartmentId))
            {
                strSql.Append(StringResources.GetString(5654195) + EscapeSqlText(gmbm.DepartmentId) + StringResources.GetString(18361));
            }
            if (!string.IsNullOrEmpty(gmbm.JSonToString()))
            {
                // The comparison fragment depends on SerOpt: one choice when it equals the first
                // option value, the other for every other value, including empty.
                strSql.Append(StringResources.GetString(610560)
                    + (gmbm.SerOpt == StringResources.GetString(22585) ? StringResources.GetString(5654265) : StringResources.GetString(5654232))
                    + StringResources.GetString(32654)
                    + EscapeSqlText(gmbm.JSonToString())
                    + StringResources.GetString(18361));
            }
            if (!string.IsNullOrEmpty(gmbm.CustomerName))
            {
                strSql.Append(StringResources.GetString(5654290) + EscapeSqlText(gmbm.CustomerName) + StringResources.GetString(18361));
            }
            if (!string.IsNullOrEmpty(gmbm.StaffName))
            {
                strSql.Append(StringResources.GetString(5654329) + EscapeSqlText(gmbm.StaffName) + StringResources.GetString(18361));
            }
            // The date range and the amount range each need both bounds; if either end is missing,
            // the whole range filter is skipped rather than left open-ended. For example, a
            // BeginDate with an empty EndDate adds no date condition.
            if (!string.IsNullOrEmpty(gmbm.BeginDate) && !string.IsNullOrEmpty(gmbm.EndDate))
            {
                strSql.Append(StringResources.GetString(5654368) + EscapeSqlText(gmbm.BeginDate) + StringResources.GetString(366979) + EscapeSqlText(gmbm.EndDate) + StringResources.GetString(18361));
            }
            if (!string.IsNullOrEmpty(gmbm.MinMoney) && !string.IsNullOrEmpty(gmbm.MaxMoney))
            {
                strSql.Append(StringResources.GetString(5654443) + EscapeSqlText(gmbm.MinMoney) + StringResources.GetString(366979) + EscapeSqlText(gmbm.MaxMoney) + StringResources.GetString(18361));
            }
            if (!string.IsNullOrEmpty(gmbm.ReqPar))
            {
                // A ReqPar equal to one fixed resource value appends a fixed fragment followed by
                // a line break; any other non-empty value is escaped and appended directly after
                // its prefix.
                if (gmbm.ReqPar == StringResources.GetString(28622))
                {
                    strSql.AppendLine(StringResources.GetString(5654516));
                }
                else
                {
                    strSql.Append(StringResources.GetString(5654573) + EscapeSqlText(gmbm.ReqPar));
                }
            }
            if (!string.IsNullOrEmpty(gmbm.MoneyBillNo))
            {
                strSql.Append(StringResources.GetString(5654610) + EscapeSqlText(gmbm.MoneyBillNo) + StringResources.GetString(18361));
            }
            if (!string.IsNullOrEmpty(gmbm.CheckStatus))
            {
                strSql.Append(StringResources.GetString(5654649) + EscapeSqlText(gmbm.CheckStatus) + StringResources.GetString(18361));
            }

            // Closing fragment, appended only after every optional filter has been added.
            strSql.Append(StringResources.GetString(5654688));

            // DbName selects the database, and only the first table of the returned DataSet is
            // used.
            return new DbHelperFactory().GetDbHelper(gmbm.DbName).ExecuteDataSet(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 获取金额单的附件图片
        /// </summary>
        /// <param name="gmbImg">获取附件图片的model</param>
        /// <returns>dataTable</returns>
        /// <exception cref="Exception">如果报错，传回Exception</returns>
        public DataTable GetMoneyBillImage(Model.JsonClass.GetMbImage_GetMbAuditDetail_SubmitRepealMb gmbImg)
        {
            // Any exception from building or running the query is rethrown as a plain Exception
            // carrying only the original message, so callers get the same text but lose the
            // original type.
            try
            {
                string sqlStr = StringResources.GetString(5654747) + EscapeSqlText(gmbImg.SerialNo) + StringResources.GetString(501633);
                return new DbHelperFactory().GetDbHelper(gmbImg.DbName).ExecuteDataSet(sqlStr).Tables[0];
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        /// <summary>
        /// 获取金额单的审核信息
        /// </summary>
        /// <param name="gmbAD">获取附件图片的Model</param>
        public DataTable GetMoneyBillAuditDetail(Model.JsonClass.GetMbImage_GetMbAuditDetail_SubmitRepealMb gmbAD)
        {
            // The escaped SerialNo sits between the prefix and suffix of the middle fragment, and
            // the three pieces are concatenated in this order.
            string strSql = StringResources.GetString(5654870);
            strSql += StringResources.GetString(5655046) + EscapeSqlText(gmbAD.SerialNo) + StringResources.GetString(5655194);
            strSql += StringResources.GetString(5655239);

            DataTable dt = new DbHelperFactory().GetDbHelper(gmbAD.DbName).ExecuteDataSet(strSql).Tables[0];
            return dt;
        }

        /// <summary>
        /// Doubles every single quote so that a value placed inside quotes in the SQL text stays
        /// one literal; for example, ab'c becomes ab''c. A null value stays null, and C# string
        /// concatenation then adds nothing for it.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}

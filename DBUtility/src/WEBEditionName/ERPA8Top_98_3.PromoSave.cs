using System;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        #region 促销活动相关
        /// <summary>
        /// 保存促销返点单据
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            var mySql = string.Format(" exec web_I_PromoCommon '{0}','{1}','{2}'", EscapeSqlValue(billNumberId), EscapeSqlValue(billType), EscapeSqlValue(TypeUseruuID));
            var dt = DBHelper.GetDataTable(DBName, String.Format(@"select * from Rt_t_Promo_PType t left join (
            select * from t_Promo_PType u 
            where u.FBillNO ='{0}' and u.FBillType = '{1}' and isnull(UseruuID,'2A9B8360-AC53-4C4B-B47B-B15BEF6EDFA5')='{2}' ) u on t.FBillNo = u.PromoTypeID
            where t.FBillNo='{0}'", EscapeSqlValue(billNumberId), EscapeSqlValue(billType), EscapeSqlValue(TypeUseruuID)));
            return DBHelper.ExeSqlProc(DBName, mySql);
        }

        /// <summary>
        /// 保存促销赠送单据
        /// </summary>
        public bool SavePromoStock(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            var mySql = string.Format("exec web_I_PromoCommon '{0}','{1}','{2}'", EscapeSqlValue(billNumberId), EscapeSqlValue(billType), EscapeSqlValue(TypeUseruuID));
            var result = DBHelper.ExeSqlProc(DBName, mySql);
            // Any non-zero result counts as success, including a negative one.
            return result != 0;
        }

        /// <summary>
        /// 保存促销补差单据
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            var mySql = string.Format("exec web_I_PromoCommon '{0}','{1}','{2}'", EscapeSqlValue(billNumberID), EscapeSqlValue(billType), EscapeSqlValue(TypeUseruuID));
            var result = DBHelper.ExeSqlProc(DBName, mySql);
            return result != 0;
        }

        /// <summary>
        /// 保存促销导购单据
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            var mySql = string.Format("exec web_I_PromoCommon '{0}','{1}','{2}'", EscapeSqlValue(billNumberID), EscapeSqlValue(billType), EscapeSqlValue(TypeUseruuID));
            var result = DBHelper.ExeSqlProc(DBName, mySql);
            return result != 0;
        }

        /// <summary>
        /// 保存促销返点选择
        /// </summary>
        public bool SavePromoRule_list(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            var mySql = string.Format("exec web_I_PromoCommon '{0}','{1}','{2}'", EscapeSqlValue(billNumberID), EscapeSqlValue(billType), EscapeSqlValue(TypeUseruuID));
            var result = DBHelper.ExeSqlProc(DBName, mySql);
            // The follow-up update runs only for a positive result, but the method still reports
            // success for any non-zero result, including a negative one.
            if (result > 0)
            {
                //如果有则更新下次统计时间
                mySql = string.Format(@"update t_promo_rule set nextcounttime= t_promo.Edate+1
,modifier = '{1}',modifytime = getdate()
from t_promo join t_promo_rule on t_promo.[Filename] = t_promo_rule.[promoid] 
where t_promo.Billnumber = '{0}' ", EscapeSqlValue(billNumberID), EscapeSqlValue(Convert.ToString(即时进销存.当前用户)));
                DBHelper.ExeSqlProc(DBName, mySql);
            }
            return result != 0;
        }
        #endregion
        #region 用户密码修改

        /// <summary>
        /// 修改密码
        /// </summary>
        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            string mysql = string.Format(@"select Twd from t_user where staff = '{0}' and DisableFlag = 0 ", EscapeSqlValue(imie));
            string mysql1 = string.Format(@"update t_user set Twd = '{0}', modifier = '{1}',modifytime=getdate() where staff ='{0}' ", EscapeSqlValue(imie), EscapeSqlValue(VirualName));
            // The update runs only when the first call returns less than 1; otherwise it is
            // skipped and the method returns true.
            return (DBHelper.ExeSqlProc(DbName, mysql) < 1 ? DBHelper.ExeSqlProc(DbName, mysql1) : 1) != 0;
        }
        #endregion

        #region 积分周期计算
        /// <summary>
        /// 每个周期解析成多天
        /// </summary>
        private string GetPromoCycle(string cycle)
        {
            var result = string.Empty;
            // Digits 1 to 7 map to Sunday through Saturday, and the order of digits in the input
            // does not matter. For example, "21" gives "周日,周一".
            if (cycle.Contains('1'))
            {
                result = "周日";
            }
            if (cycle.Contains('2'))
            {
                // Without the '1' digit, the result starts with a comma, so "23" gives ",周一,周二".
                result = result + ",周一";
            }
            if (cycle.Contains('3'))
            {
                result = result + ",周二";
            }
            if (cycle.Contains('4'))
            {
                result = result + ",周三";
            }
            if (cycle.Contains('5'))
            {
                result = result + ",周四";
            }
            if (cycle.Contains('6'))
            {
                result = result + ",周五";
            }
            if (cycle.Contains('7'))
            {
                result = result + ",周六";
            }
            if (result.Length == 22)
                result = result.Substring(0, result.Length - 2);
            return result;
        }
        #endregion

        #region 赠送转单简单处理
        /// <summary>
        /// 保存赠送单
        /// </summary>
        private int InsertGift(string BillNumberID, string DBName)
        {
            var MySqlCls = string.Format(@" exec web_G_Promo_Cls '{0}'", EscapeSqlValue(BillNumberID));
            var dtgift = DBHelper.GetDataTable(DBName, MySqlCls);//赠送策略
            var code = string.Empty;
            var Incode = string.Empty;
            var OutCode = string.Empty;
            if (dtgift.Rows.Count > 0)
            {
                MySqlCls = string.Empty;
                for (var i = 0; i < dtgift.Rows.Count; i++)
                {
                    code = dtgift.Rows[i]["cls"].ToString();
                    var sql = string.Format(@"select Billnumber,Sumpromobill from t_Promo where [Filename] = '{0}'", EscapeSqlValue(code));
                    var dts = DBHelper.GetDataTable(DBName, sql);
                    // When no promotion row matches, Incode and OutCode keep the values from the
                    // previous strategy row, or stay empty on the first row.
                    if (dts.Rows.Count > 0)
                    {
                        Incode = dts.Rows[0]["Billnumber"].ToString();// 转入单据
                        OutCode = dts.Rows[0]["Sumpromobill"].ToString();// 转出单据
                    }
                    var ruleSql = string.Format(@"select * from t_promo_rule where promoid = '{0}'", EscapeSqlValue(code));
                    var dtrule = DBHelper.GetDataTable(DBName, ruleSql);
                    // This needs at least one t_promo_rule row for the code; otherwise Rows[0]
                    // throws. Each iteration appends its call to MySqlCls.
                    MySqlCls += Environment.NewLine + string.Format("exec web_Createbills '{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}'",
                        EscapeSqlValue(BillNumberID),
                        EscapeSqlValue(code),
                        EscapeSqlValue(dtrule.Rows[0]["Ktypeid"].ToString()),
                        EscapeSqlValue(dtrule.Rows[0]["Etypeid"].ToString()),
                        EscapeSqlValue(dtgift.Rows[i]["Ptypeid"].ToString()),
                        EscapeSqlValue(Incode),
                        EscapeSqlValue(OutCode),
                        DateTime.Now,
                        "");
                }
            }
            return DBHelper.ExeSqlProc(DBName, MySqlCls);
        }
        #endregion

#if false // repeat of ERPA8Top_98_3.TeamsAndPhotoWall.cs (EscapeSqlValue): the copy there is built
        /// <summary>
        /// Doubles each single quote so the value stays inside a single-quoted T-SQL literal, e.g.
        /// a'b becomes a''b. A null input returns null, which string.Format writes as an empty
        /// literal ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}

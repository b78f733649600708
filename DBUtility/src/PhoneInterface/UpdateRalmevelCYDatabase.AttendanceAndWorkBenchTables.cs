/*
 * Read-only lookups that each run one SELECT through NewDataBase(DbName).ExecuteDataTable and
 * return the result table. Most read configuration rows from ralmevelYH_SysConfig, chosen by a
 * type code and an active flag; others read condition rows and team, team-module and team-member
 * data. Some methods let XW narrow rows by the xw column: an empty value or 全部 adds no filter, and
 * any other value appends a comparison bound as the @XW parameter. Several methods accept XW but
 * never use it. Aliases rename columns per lookup, e.g. name becomes BTypeExtendInfoName.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口
    /// </summary>
    public partial class UpdateRalmevelCYDatabase
    {
        #region 数据库基础信息
        #region 客户类型扩展属性
        public static DataTable SqliteBelrator_BTypeExtendInfoCYH(string DbName, string XW)
        {
            // The parameter is built from the caller's value before XW is reused as SQL text. So
            // @XW keeps the original value, with null sent as an empty string.
            SqlParameter[] pars = { new SqlParameter("@XW", XW == null ? "" : XW) };
            // For example, XW "12" appends the filter and binds "12". XW "全部" or an empty value
            // appends nothing, leaving @XW bound but unused.
            XW = StringHelper.isStringEmpty(XW) ? "" : StringHelper.isEqual("全部", XW, false) ? "" : " and convert(varchar,xw)=@XW ";
            // There is no type condition, so active rows of every type are returned.
            string sql = @"SELECT name as BTypeExtendInfoName,value AS BTypeExtendInfoValue, desc1 as EditForm,value2 FROM  dbo.ralmevelYH_SysConfig WHERE state=0 " + XW;
            return NewDataBase(DbName).ExecuteDataTable(sql, pars);
        }

        #endregion

        #region 客户日常拜访次数限制（考勤限制）
        public static DataTable SqliteBelrator_UserKaoQinTimeCYH(string DbName, string XW)
        {
            // Both branches give an empty string, so nothing is appended and the caller's XW never
            // filters this query.
            XW = StringHelper.isStringEmpty(XW) ? "" : "";
            string sql = @"SELECT  name AS UserKaoQinTimeName,value AS UserKaoQinTimeValue,value2 FROM  dbo.ralmevelYH_SysConfig WHERE state=0 "+XW;
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion

        #region 客户拜访类型
        public static DataTable SqliteBelrator_CusVisitReasonCYH(string DbName, string XW)
        {
            // Type 1 rows whose reason is blank or null are excluded.
            string sql = @"SELECT ID,sys1_VisitReason AS CusVisitReason from dbo.ralmevel_sys1_condition WHERE sys1_state=0 and type=1 and sys1_VisitReason <> '' and sys1_VisitReason is not null";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion

        #region 客户分类和区域
        #region 客户联系人职务表
        public static DataTable SqliteBelrator_ContactsCYH(string DbName, string XW)
        {
            // As in the attendance lookup, XW always becomes empty text here.
            XW = StringHelper.isStringEmpty(XW) ? "" : "";
            string sql = @"SELECT ID, " +
                         "sys1_Contacts AS Contacts from dbo.ralmevel_sys1_condition WHERE sys1_state=0 and type=2  "+XW;
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion
        #region 客户级别
        public static DataTable SqliteBelrator_BTypeLevelCYH(string DbName, string XW)
        {
            SqlParameter[] pars = { new SqlParameter("@XW", XW == null ? "" : XW) };
            XW = StringHelper.isStringEmpty(XW) ? "" : StringHelper.isEqual("全部", XW, false) ? "" : " and convert(varchar,xw)=@XW ";
            // The filter text starts with a space, so it joins cleanly after type=2.
            string sql = @"SELECT name as BTypeLevelName,value AS BTypeLevelValue, desc1 as EditForm,value2 FROM  dbo.ralmevelYH_SysConfig WHERE state=0  and type=2"+XW;
            return NewDataBase(DbName).ExecuteDataTable(sql, pars);
        }
        #endregion
        #region 客户交易类型
        public static DataTable SqliteBelrator_MoneyTypeCYH(string DbName, string XW)
        {
            // Uses the fixed type 3 and active rows only; the XW argument is not used.
            string sql = @"SELECT name AS MoneyTypeName  from dbo.ralmevelYH_SysConfig WHERE type=3 and [state]=0 ";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion
        #region 客户账期名称
        public static DataTable SqliteBelrator_MoneyAuditSetCYH(string DbName, string XW)
        {
            string sql = @"SELECT name as MoneyAuditSetName,value AS MoneyAuditSetValue,value2 from dbo.ralmevelYH_SysConfig WHERE type=4 and [state]=0";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion
        #region 客户附件类型
        public static DataTable SqliteBelrator_BTypeImageTypeCYH(string DbName, string XW)
        {
            SqlParameter[] pars = { new SqlParameter("@XW", XW == null ? "" : XW) };
            XW = StringHelper.isStringEmpty(XW) ? "" : StringHelper.isEqual("全部", XW, false) ? "" : " and convert(varchar,xw)=@XW ";
            string sql = @"SELECT name as BTypeImageTypeName,value AS BTypeImageTypeValue, desc1 as EditForm,value2 FROM  dbo.ralmevelYH_SysConfig WHERE state=0 and type=4"+XW;
            return NewDataBase(DbName).ExecuteDataTable(sql, pars);
        }
        #endregion
        #region 签到附件类型
        public static DataTable SqliteBelrator_UserKaoQinAuditTypeCYH(string DbName, string XW)
        {
            string sql = @"SELECT name as UserKaoQinAuditTypeName,value AS UserKaoQinAuditTypeValue from dbo.ralmevelYH_SysConfig WHERE type=5 and [state]=0 ";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion

        #region 客户签到设置
        public static DataTable SqliteBelrator_UserKaoQinAuditSetCYH(string DbName, string XW)
        {
            string sql = @"SELECT name as UserKaoQinAuditSetName,value AS UserKaoQinAuditSetValue from dbo.ralmevelYH_SysConfig WHERE type=6 and [state]=0 ";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion
        #region 检查拜访车辆配置表
        public static DataTable SqliteBelrator_UserKaoQinAuditVehicleCYH(string DbName, string XW)
        {
            string sql = @"SELECT name as UserKaoQinAuditVehicleName,value AS UserKaoQinAuditVehicleValue from dbo.ralmevelYH_SysConfig WHERE type=8 and [state]=0 ";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion
        #endregion

        #region 发票抬头配置表
        public static DataTable SqliteBelrator_BillNameGraspCYH(string DbName, string XW)
        {
            string sql = @"SELECT name as BNameGraspName,value AS BNameGraspValue, desc1 as EditForm,value2 FROM  dbo.ralmevelYH_SysConfig WHERE state=0 and type=14";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion
        #region 刮奖号码配置表
        public static DataTable SqliteBelrator_LotteryTicketItemCYH(string DbName, string XW)
        {
            // Only active type 15 rows whose value2 is JC are returned.
            string sql = @"SELECT name as LotteryTicketItemName,value AS LotteryTicketItemValue, desc1 as EditForm,value2 FROM  dbo.ralmevelYH_SysConfig WHERE state=0 and type=15 and  value2='JC'";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion

        #region 产品条码配置表,取全国 不让地方修改
        /// <summary>
        /// Takes no XW, so every caller gets the same active type 9 rows.
        /// </summary>
        public static DataTable SqliteBelrator_SealCYH(string DbName)
        {
            string sql = @"SELECT name AS SealName,value AS SealValue,desc1, desc2 FROM dbo.ralmevelYH_SysConfig where state = 0  and type=9";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion

        #region 联系单位表
        public static DataTable SqliteBelrator_MyCustomerNetworkCYH(string DbName, string XW)
        {
            // This query filters on sys_status instead of state and reads sys_name. XW again adds
            // nothing.
            XW = StringHelper.isStringEmpty(XW) ? "" : "";
            string sql = @"SELECT ID,sys_name AS MyCustomerNetworkName FROM dbo.ralmevelYH_SysConfig WHERE  sys_status=0 and type=17 " + XW;
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion

        #region 备忘录类型
        public static DataTable SqliteBelrator_MemoTypeCYH(string DbName, string XW)
        {
            // type is compared with the text '18', unlike the numeric literals in the other
            // lookups.
            string sql = @"SELECT sys_name AS name, sys_Value AS value FROM dbo.ralmevelYH_SysConfig WHERE  sys_status=0 and type='18'";
            return NewDataBase(DbName).ExecuteDataTable(sql, null);
        }
        #endregion
        #endregion

        #region 工作台 团队

        #region 查询团队
        public static DataTable SqliteBelrator_WorkBenchTeamCYH(string DbName, string XW)
        {
            // Null becomes empty before binding, so @XW is never a database null.
            XW = XW == null ? "" : XW;
            SqlParameter[] pars = { new SqlParameter("@XW", XW) };
            string sql = @" select id,name from ralmevelTeam where state=0 ";
            // The xw filter is added only when StringHelper.isStringNE(XW, "全部") holds. Either
            // way, the rows are then ordered by name descending.
            if (StringHelper.isStringNE(XW, "全部"))
            {
                sql += " and convert(varchar,ralmevelTeam.xw)=@XW ";
            }
            sql += " order by name desc ";
            // string.Format with no arguments returns the text unchanged as long as it contains no
            // braces.
            return NewDataBase(DbName).ExecuteDataTable(string.Format(sql), pars);
        }


        #endregion

        #region 查询团队模块
        public static DataTable SqliteBelrator_WorkBenchTeamModuleCYH(string DbName, string XW)
        {
            XW = XW == null ? "" : XW;
            SqlParameter[] pars = { new SqlParameter("@XW", XW), };
            // The CASE expressions turn type codes and the inherent flag into Chinese labels. A
            // code not listed has no ELSE branch and comes back as NULL.
            string sql = @"  select id,teamID,title,(case when type='image' then '图片' when type='word' then '文字' when type='notice' then '公告' 
                             when type='task' then '任务' end) as type,(case when inherent='1' then '是' when inherent='0' then '否' end) inherent,content from ralmevelTeamModule where state=0 ";
            if (StringHelper.isStringNE(XW, "全部"))
            {
                sql += " and convert(varchar,ralmevelTeamModule.xw)=@XW ";
            }
            // Modules are returned newest first by addtime, with or without the xw filter.
            sql += " order by addtime desc ";
            return NewDataBase(DbName).ExecuteDataTable(string.Format(sql), pars);
        }
        #endregion

        #region 查询团队里的人员
        public static DataTable SqliteBelrator_WorkBenchTeamUserCYH(string DbName, string XW)
        {
            XW = XW == null ? "" : XW;
            SqlParameter[] pars = { new SqlParameter("@XW", XW), };
            // A leader value of 0 or 1 becomes a label and any other value becomes NULL. Rows are
            // ordered newest first by addtime.
            string sql = @"select id,teamID,userID,(case when leader='0' then '否' when leader='1' then '是' end) leader,addtime from ralmevelTeamUser where state=0 ";
            //区分不同部门
            if (StringHelper.isStringNE(XW, "全部"))
            {
                sql += " and convert(varchar,ralmevelTeamUser.xw)=@XW ";
            }
            sql += " order by addtime desc ";
            return NewDataBase(DbName).ExecuteDataTable(string.Format(sql), pars);
        }
        #endregion
        #endregion
    }
}

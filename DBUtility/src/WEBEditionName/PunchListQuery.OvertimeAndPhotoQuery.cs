namespace DBUtility.WEBEditionName
{
    using System;
    using System.Data;
    using System.Text;

    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>
        /// 获取 员工考勤统计报表
        /// </summary>
        /// <param name="employeeid">员工编号</param>
        /// <param name="btypeid">班次编号</param>
        /// <param name="starttime">考勤年月</param>
        /// <param name="DBName"></param>
        public override DataTable GetAttendanceStatLat(string employeeid, string btypeid, string starttime, string DBName)
        {
            DataTable data = new DataTable();
            StringBuilder strSql = new StringBuilder();
            StringBuilder str_date1 = strSql.Append(" select b.EmployeeID, SUM(b.MOvertime) AS MOvertime, SUM(b.MLateForward) AS MLateForward, SUM(b.MLateBack) AS MLateBack,");
            StringBuilder str_date2 = strSql.Append(" SUM(b.MAbsent) AS MAbsent, SUM(b.MFreeBack) AS MFreeBack, SUM(b.MBusinessbig) AS MBusinessbig, SUM(b.MEGBig) AS MEGBig,");
            StringBuilder str_date3 = strSql.Append(" SUM(b.MPublic) AS MPublic, SUM(b.MEtc) AS MEtc, SUM(b.MClassError) AS MClassError, SUM(b.AEGBig) AS AEGBig, SUM(b.ATrainBig) AS ATrainBig,");
            StringBuilder str_date4 = strSql.Append(" SUM(b.AAnnualHoliday) AS AAnnualHoliday, SUM(b.ABusinessBig) AS ABusinessBig, SUM(b.ASickBig) AS ASickBig, SUM(b.AMaternity) AS AMaternity,");
            StringBuilder str_date5 = strSql.Append(" SUM(b.APublic) AS APublic, SUM(b.AEtc) AS AEtc,");
            StringBuilder str_date6 = strSql.Append(" SUM(b.AStatutoryHoliday) AS AStatutoryHoliday, SUM(b.TwoOvertimeFeast) AS TwoOvertimeFeast, SUM(b.ThreeOvertimeFeast) AS ThreeOvertimeFeast");
            StringBuilder str_date7 = strSql.Append(" from BatchSource b where 0=0 ");

            // employeeid and starttime must not be null because Length is read directly. btypeid
            // may be null.
            if (employeeid.Length > 0)
            {
                StringBuilder str_date26 = strSql.Append(String.Format(" and b.EmployeeID = '{0}' ", EscapeSqlValue(employeeid)));

            }
            if (starttime.Length > 0)
            {
                // A "yyyy-MM" value has 7 characters and selects a one-month window. A longer
                // value such as "yyyy-MM-dd" selects a one-day window. Both windows include the
                // start and exclude its end.
                if (starttime.Length > 7)
                {
                    StringBuilder str_date28 = strSql.Append(String.Format(" and b.ClassDate < (DATEADD(day,1,'{0}')) and b.ClassDate >= '{0}' ", EscapeSqlValue(starttime)));
                }
                else
                {
                    StringBuilder str_date27 = strSql.Append(String.Format(" and b.ClassDate < (DATEADD(month,1,'{0}')) and b.ClassDate >= '{0}' ", EscapeSqlValue(starttime)));
                }

            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                StringBuilder str_date29 = strSql.Append(String.Format(" and b.WorkTypeID = '{0}' ", EscapeSqlValue(btypeid)));
            }
            // Returns one row per EmployeeID, summing every matching shift day in the window.
            StringBuilder str_date30 = strSql.Append(" group by b.EmployeeID");
            return SQLHelperEntity.GetTable(SQLHelperEntity.CreateConnection(EntityManage.GetConnectionStringSettings(DBName)), strSql.ToString());
        }

        public override string ifdatecount(string weeks, string DBName)
        {
            string strvalue = "";
            string sql = String.Format(@"select EmployeeID from T_RestDay where DayDate = '{0}'", EscapeSqlValue(weeks));
            DataTable dt = SQLHelperEntity.GetTable(SQLHelperEntity.CreateConnection(EntityManage.GetConnectionStringSettings(DBName)), sql);
            //如果是假日的话处理时间
            if (dt.Rows.Count > 0)
            {
                // Rows A and B give ",A,B", and Substring(1) drops the leading comma to give
                // "A,B". Duplicate IDs are kept, and no rows give an empty string.
                for (int j = 0; j < dt.Rows.Count; j += 1)
                {
                    strvalue += "," + Convert.ToString(dt.Rows[j]["EmployeeID"]);
                }
                strvalue = strvalue.Substring(1);
            }
            return strvalue;
        }

        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool strvalue = false;
            //考勤加班
            string sql = String.Format(@"select EmployeeID from tb_jiaban where '{0}' between StartTime and EndTime", EscapeSqlValue(weeks));
            DataTable dt = SQLHelperEntity.GetTable(SQLHelperEntity.CreateConnection(EntityManage.GetConnectionStringSettings(DBName)), sql);
            if (dt.Rows.Count > 0)
            {
                // Any matching overtime row makes the result true, and false when no row matches.
                if (dt.Rows.Count > 0)
                {
                    strvalue = true;
                }
                else
                {
                    strvalue = false;
                }
            }
            return strvalue;
        }

        /// <summary>
        /// 获取 用户数据
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUserDataTable(string DBName)
        {
            // Returns every B_USER row with no filter, including the Password column.
            string sql = "SELECT UserCode, LoginName, [Password], UserGroupUUID, UserCreateTime, UserModifyTime, UserModifyUserCode, UserModifyCount, SN, UserName, CanOpenClass, AccessMode, WEEK FROM B_USER";
            return SQLHelperEntity.GetTable(SQLHelperEntity.CreateConnection(EntityManage.GetConnectionStringSettings(DBName)), sql);
        }

        /// <summary>
        /// 获取 查看记录图片列表信息
        /// </summary>
        /// <param name="bdate">开始日期</param>
        /// <param name="edate">结束日期</param>
        /// <param name="etypeid">员工编号,支持像 "20131001,20131002,20131003"格式</param>
        /// <param name="btypeid">部门编号,支持像 "20131001,20131002,20131003"格式</param>
        /// <param name="imagetype">图片类型,1为鱼眼子,2为虹膜,3为指纹,1_3为鱼眼子+指纹</param>
        /// <param name="chk1">重点标注默认0否,1是</param>
        /// <param name="DBName">查询的库</param>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            string sWhere = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                // The bounds are inclusive at both ends. An empty or null bdate or edate leaves
                // that side open.
                sWhere += String.Format(" and date >= '{0}'", EscapeSqlValue(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                sWhere += String.Format(" and date <= '{0}'", EscapeSqlValue(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                sWhere += String.Format(" and BigDepartmentIDArr = '{0}'", EscapeSqlValue(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                sWhere += String.Format(" and EmployeeID = '{0}'", EscapeSqlValue(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                sWhere += String.Format(" and imageType = '{0}'", EscapeSqlValue(imagetype));
            }
            string sTable = string.Empty;
            // Only the exact value "1" selects T_PhotoUrl_ZD. Any other value, null included,
            // selects T_PhotoUrl.
            if (chk1 == "1")
            {
                sTable = "T_PhotoUrl_ZD";
            }
            else
            {
                sTable = "T_PhotoUrl";
            }
            // "0=0" lets every optional filter start with " and". The table name comes only from
            // the fixed pair above.
            string sql = String.Format("SELECT * FROM {0} WHERE 0=0 {1} ORDER BY EmployeeID,fx,imageType DESC", sTable, sWhere);
            return SQLHelperEntity.GetTable(SQLHelperEntity.CreateConnection(EntityManage.GetConnectionStringSettings(DBName)), sql);
        }

        /// <summary>
        /// 获取 查看记录图片列表信息
        /// </summary>
        /// <param name="bdate">开始日期</param>
        /// <param name="edate">结束日期</param>
        /// <param name="etypeid">员工编号,支持像 "20131001,20131002,20131003"格式</param>
        /// <param name="btypeid">部门编号,支持像 "20131001,20131002,20131003"格式</param>
        /// <param name="imagetype">图片类型,1为鱼眼子,2为虹膜,3为指纹,1_3为鱼眼子+指纹</param>
        /// <param name="chk1">重点标注默认0否,1是</param>
        /// <param name="pagesize">分页条数</param>
        /// <param name="page">当前页数</param>
        /// <param name="count">总记录数</param>
        /// <param name="DBName">查询的库</param>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            string sWhere = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                sWhere += String.Format(" and date >= '{0}'", EscapeSqlValue(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                sWhere += String.Format(" and date <= '{0}'", EscapeSqlValue(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                sWhere += String.Format(" and BigDepartmentIDArr = '{0}'", EscapeSqlValue(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                sWhere += String.Format(" and EmployeeID = '{0}'", EscapeSqlValue(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                sWhere += String.Format(" and imageType = '{0}'", EscapeSqlValue(imagetype));
            }
            string sTable = string.Empty;
            if (chk1 == "1")
            {
                sTable = "T_PhotoUrl_ZD";
            }
            else
            {
                sTable = "T_PhotoUrl";
            }
            string[] strArr1 = new String[10];
            // The ROW_NUMBER ordering matches the ORDER BY in GetPhotoQueryUrl, so paging follows
            // the same order as the full list.
            strArr1[0] = " SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY EmployeeID,fx,imageType DESC) AS RowNum, * FROM ";
            strArr1[1] = sTable;
            strArr1[2] = " WHERE 0=0 ";
            strArr1[3] = sWhere;
            strArr1[4] = ") AS D WHERE D.ID IN(SELECT ID FROM ";
            strArr1[5] = sTable;
            strArr1[6] = ") AND D.RowNum BETWEEN ";
            // page is a row offset, not a page number: ROW_NUMBER starts at 1, so page=20 and
            // pagesize=10 return rows 21 to 30.
            int num1 = page + 1;
            strArr1[7] = num1.ToString();
            strArr1[8] = " AND ";
            int num2 = page + pagesize;
            strArr1[9] = num2.ToString();
            string strSql = string.Concat(strArr1);

            string[] strArr2 = new String[6];
            strArr2[0] = " SELECT ID FROM ";
            strArr2[1] = sTable;
            strArr2[2] = " WHERE 0=0 ";
            strArr2[3] = sWhere;
            strArr2[4] = " INTERSECT SELECT ID FROM ";
            strArr2[5] = sTable;
            string countStr = string.Concat(strArr2);
            // The count and the page run as two separate queries on separate connections. Rows
            // that change between them can make count disagree with the page.
            DataTable maxData = SQLHelperEntity.GetTable(SQLHelperEntity.CreateConnection(EntityManage.GetConnectionStringSettings(DBName)), countStr);
            // count is the number of ID rows fetched, not COUNT(*). INTERSECT removes duplicate
            // IDs, so count is the number of distinct matching IDs.
            count = Convert.ToInt32(maxData.Rows.Count);
            return SQLHelperEntity.GetTable(SQLHelperEntity.CreateConnection(EntityManage.GetConnectionStringSettings(DBName)), strSql);
        }

        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            String SQLString = string.Empty;
            // CheckDate comes from the server's local clock, formatted as "yyyy-MM-dd HH:mm:ss".
            string str_01 = String.Format("update A_PERSONNELONPOST_19 set isstop='{0}',Checker = '{1}',CheckDate = '{2}' " +
                                   " WHERE ", EscapeSqlValue(isstop), EscapeSqlValue(typeusercode), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            SQLString = str_01;
            // Returns true when at least one row was affected.
            return EntityManage.ExecuteNonQuery(SQLHelperEntity.CreateConnection(EntityManage.GetConnectionStringSettings(DBName)), SQLString) > 0 ? true : false;
        }

#if false // repeat of PunchListQuery.SaleReportPriceList.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            // Doubling single quotes keeps the value inside one quoted SQL literal. Null stays
            // null, and String.Format renders it as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}

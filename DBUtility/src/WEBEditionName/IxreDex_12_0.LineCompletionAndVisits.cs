using Holders;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        #region 开单界面

        /// <summary>
        /// 获取品牌分组与规格页
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="line">规格</param>
        /// <param name="loginUser">登录用户:用来查询是当前用户有查看权限</param>
        /// <param name="submitDate">提交日期字符串:用来查询当前是否做了日结帐操作,不能来此查看</param>
        /// <returns></returns>
        public override DataTable GetLinesPtypeBySome(string DbName, string line, string loginUser, string submitDate)
        {
            var addSql = new StringBuilder();
            if (string.IsNullOrEmpty(line))
            {
                addSql.Append(StringResources.GetString(3494593));
                addSql.Append(StringResources.GetString(922394));
                addSql.Append(StringResources.GetString(922513));
                addSql.Append(StringResources.GetString(3494883));
                addSql.Append(StringResources.GetString(3495004));
                addSql.Append(StringResources.GetString(922818) + EscapeSqlLiteral(submitDate) + StringResources.GetString(28787));
                addSql.Append(StringResources.GetString(923064) + EscapeSqlLiteral(loginUser) + StringResources.GetString(28787));
                addSql.Append(StringResources.GetString(923101));
            }
            else
            {
                addSql.Clear();
                addSql.Append(StringResources.GetString(3495117));
                addSql.Append(StringResources.GetString(923410));
                addSql.Append(StringResources.GetString(923570));
                addSql.Append(StringResources.GetString(923736));
                addSql.Append(StringResources.GetString(3495317));
                addSql.Append(string.Concat(new string[]
                {
                    StringResources.GetString(923930), EscapeSqlLiteral(line),
                    StringResources.GetString(924166), EscapeSqlLiteral(loginUser),
                    StringResources.GetString(924197), EscapeSqlLiteral(loginUser),
                    StringResources.GetString(924262)
                }));
                addSql.Append(StringResources.GetString(3495398));
                addSql.Append(StringResources.GetString(3495519));
                addSql.Append(string.Concat(new string[]
                {
                    StringResources.GetString(3495653), EscapeSqlLiteral(submitDate),
                    StringResources.GetString(3495849), EscapeSqlLiteral(loginUser),
                    StringResources.GetString(2073061), EscapeSqlLiteral(line),
                    StringResources.GetString(30185)
                }));
                addSql.Append(StringResources.GetString(3495926));
                addSql.Append(StringResources.GetString(924935));
                addSql.Append(StringResources.GetString(925121));
                addSql.Append(StringResources.GetString(925311));
            }
            //执行语句获取数据
            DataTable dt = DBHelper.ExecuteQueryDS(new SqlHelper().GetConOpen(DbName), addSql.ToString()).Tables[0];
            return dt;
        }
        #endregion
        #region 首页--完善度
        /// <summary>
        /// 单据结账(日结)后的首页完善度-计算
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="loginUser">登录用户【实时】</param>
        /// <param name="line">规格名</param>
        /// <param name="submitDate">日结日期</param>
        /// <returns>进度条数据</returns>
        public override string GetCompleteDegree(string DBName, string loginUser, string line, string submitDate)
        {
            try
            {
                //拼接查询语句
                string[] sqlParts = new string[]
                {
                StringResources.GetString(925418), EscapeSqlLiteral(line),
                StringResources.GetString(925642), EscapeSqlLiteral(loginUser),
                StringResources.GetString(925673), EscapeSqlLiteral(submitDate),
                StringResources.GetString(925732), EscapeSqlLiteral(loginUser),
                StringResources.GetString(925928), EscapeSqlLiteral(line),
                StringResources.GetString(925957),
                };

                string sql = string.Concat(sqlParts);
                //获取数据
                string TotalNumber = DBHelper.ExecuteQueryJson(new SqlHelper().GetConOpen(DBName), sql).ToString();
                return TotalNumber;
            }
            catch (System.Exception ex)
            {
                //错误
                return Err(ex);
            }
        }
        /// <summary>
        /// 统计本日开单记录表(单据)的方案模板之收款前提是往来单位
        /// </summary>
        /// <param name="btypeid">往来ID</param>
        /// <param name="DBName">数据库</param>
        /// <param name="submitDate">提交日日结账日期:2019-7-19</param>
        /// <returns></returns>
        public override DataTable GetTodayBillTotalWithMapSubmit(string btypeid, string DBName, string submitDate)
        {
            DataTable dt = DBHelper.ExecuteQueryDS(new SqlHelper().GetConOpen(DBName),
                string.Format(StringResources.GetString(3496060), EscapeSqlLiteral(btypeid), EscapeSqlLiteral(submitDate))).Tables[0];
            return dt;
        }
        #endregion

        #region 客户拜访

        /// <summary>
        /// 客户拜访数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData, string visitPersonData, string stateData,
            int page, int pageSize, ref int count, string DBName, ref DataTable dataTable, string loginid, string SysType)
        {
            //条件
            string where = "";
            DataTable[] dataTables = new DataTable[2];
            DataTable resultTable = new DataTable();

            //客户查询
            if (!string.IsNullOrEmpty(cusData))
            {
                where = where + GetLikeCondition(IntConstants.Get(212556) != 0, StringResources.GetString(962956), cusData);
            }

            //区域查询
            if (!string.IsNullOrEmpty(areaData))
            {
                where = where + string.Format(@" and AreaID = '{0}'", EscapeSqlLiteral(areaData));
            }

            //等级查询
            if (!string.IsNullOrEmpty(levelData))
            {
                where = where + string.Format(@" and LevelID = '{0}'", EscapeSqlLiteral(levelData));
            }

            //拜访人查询
            if (!string.IsNullOrEmpty(visitPersonData))
            {
                where = where + string.Format(@" AND UserName = '{0}'", EscapeSqlLiteral(visitPersonData));
            }
            else
            {
                string SqlUsernameWhere = "";

                if (SysType.Equals("S"))
                {
                    SqlUsernameWhere = string.Format(StringResources.GetString(963050));
                }
                else
                {
                    SqlUsernameWhere = string.Format(StringResources.GetString(963468), EscapeSqlLiteral(loginid));
                }

                DataTable userTable = DBHelper.ExecuteQueryDS(new SqlHelper().GetConOpen(DBName), SqlUsernameWhere).Tables[0];
                where = where + StringResources.GetString(965174);
                for (int t = 0; t < userTable.Rows.Count; t++)
                {
                    object userName = userTable.Rows[t][StringResources.GetString(965213)];
                    if (t == userTable.Rows.Count - 1)
                    {
                        where = where + StringResources.GetString(33373) + EscapeSqlLiteral(userName?.ToString()) + StringResources.GetString(222094);
                    }
                    else
                    {
                        where = where + StringResources.GetString(33373) + EscapeSqlLiteral(userName?.ToString()) + StringResources.GetString(28792);
                    }
                }
            }
            //状态查询
            if (!string.IsNullOrEmpty(stateData))
            {
                if (stateData != StringResources.GetString(540984))
                {
                    where = where + string.Format(StringResources.GetString(3500140), EscapeSqlLiteral(searchData));
                    if (stateData.Equals(( "销售员添加的下拜访客户")))
                    {
                        where = where + string.Format(@" and FenleiState in (0,{0})", 1);
                    }
                    else if (stateData.Equals(( "密钥客户")))
                    {
                        where = where + string.Format(@" and FenleiState='{0}'", 2);
                    }
                }
            }

            //创建上下文
            var con = DbContextFactory.Instance.CreateContext(DBName);
            try
            {
                string getCustomerVisitData = StringResources.GetString(3509148);

                dataTables = DBHelper.ExecuteDataTables(con, string.Format(getCustomerVisitData, EscapeSqlLiteral(searchData), where, (page - 1) * pageSize + 1, page * pageSize), null, null, null, CommandType.Text);

                if (dataTables.Count() > 1)
                {
                    resultTable = dataTables[1];
                    //设置总记录数
                    count = int.Parse(dataTables[0].Rows[0][0].ToString());
                }
            }
            finally
            {
                con?.Dispose();
            }

            return resultTable;
        }
        #endregion

#if false // repeat of IxreDex_12_0.GiftExchangeReports.cs (EscapeSqlLiteral): the copy there is built
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}

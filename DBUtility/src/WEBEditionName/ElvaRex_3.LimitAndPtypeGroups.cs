using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.WEBEditionName
{
	/// <summary>
	/// 用户权限
	/// </summary>
	internal partial class ElvaRex_3 : BaseWEBEditionName
	{
#if false // repeat of ElvaRex_3.SaleReportPriceList.cs (EscapeSql): the copy there is built
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        /// <summary>
        /// 将表名按标识符加上方括号
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string QuoteTableName(string name)
        {
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        #region ERPV3.X商品类型分组

        /// <summary>
        /// 获取类别组
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            #region 获取数量

            string countSql = string.Format(@"SELECT COUNT(x.LimitGroupSetId) FROM [SC_LimitGroupSet] x WHERE x.[LimitId]='{0}'", EscapeSql(LimitId));
            count = (int)(DBHelper.GetSingle(DBName, countSql));

            #endregion

            #region 生成sql
            string sql = string.Format(@"WITH CTE AS (
                    SELECT sp.LimitName,sp.LimitGroupSetId,sp.LimitValue,sp.CreateTime,ROW_NUMBER() OVER(ORDER BY sp.Sort DESC) RowNum FROM SC_LimitGroupSet sp WHERE sp.[LimitId]='{0}'
                     )
                    SELECT a.LimitName,a.LimitGroupSetId,a.LimitValue,a.CreateTime FROM CTE a  WHERE RowNum > {1} AND RowNum <= {2}", EscapeSql(LimitId), page, page + pagesize);

            return DBHelper.GetDtNormal(DBName, sql);
            #endregion
        }
        #endregion

        #region ERPV3.X销售权限树形表


        /// <summary>
        /// 获取树形表
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public override DataTable GetTreeTabel(string DBName,string sql)
        {
            return DBHelper.GetDtNormal(DBName, sql);
        }
        #endregion

        #region ERPV3.X门店权限

        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            #region 获取数量
            string[] CountList = new string[5];
            CountList[0] = "SELECT COUNT(*) FROM ";
            CountList[1] = QuoteTableName(sort);
            CountList[2] = " WHERE [LimitType]='";
            CountList[3] = EscapeSql(LimitId);
            CountList[4] = "'";
            string countSql = string.Concat(CountList);
            count = (int)(DBHelper.GetSingle(DBName, countSql));
            #endregion
            #region 生成sql
            string sql = @"WITH tt AS (
            SELECT [LimitGroupSetId],[LimitValue],[Sort] FROM [SC_LimitGroupSet] WHERE LimitType=@LimitId
            ),CTE AS (
            SELECT x.* FROM (
            SELECT CPId,PersonalId,VeidooId,FirmId FROM [SC_BelratorGroupPower] WHERE BelratorType=@LimitId
            ) x INNER JOIN tt ON x.CPId=tt.LimitGroupSetId
            ),cte2 AS (
            SELECT DISTINCT y.CPId,STUFF((SELECT ','+t.PersonalId FROM CTE t WHERE t.CPId=y.CPId FOR XML PATH ('')),1,1,'') AS PersonalId
            ,STUFF((SELECT ','+t.VeidooId FROM CTE t WHERE t.CPId=y.CPId FOR XML PATH ('')),1,1,'') AS VeidooId
            ,STUFF((SELECT ','+t.FirmId FROM CTE t WHERE t.CPId=y.CPId FOR XML PATH ('')),1,1,'') AS FirmId
            FROM CTE y)
            ,Cte3 AS (
            SELECT CPName,CPId,Remark,Rate FROM [SC_BelratorGroupPower] WHERE PersonalId='ZOP' AND BelratorType=@LimitId
            )
            ,Cte4 AS (
            SELECT z.*,ROW_NUMBER() OVER(ORDER BY Sort DESC) AS RowNum FROM (
            SELECT tt.LimitGroupSetId,tt.LimitValue,Cte3.Remark,Cte3.Rate,Cte3.CPName,'' PersonalId,'' AS VeidooId,'' AS FirmId FROM tt LEFT JOIN Cte3 ON tt.LimitGroupSetId=Cte3.CPId
            UNION
            SELECT LimitGroupSetId,LimitValue, '' AS Remark ,'' AS Rate,'' AS CPName,'' AS PersonalId,'' AS  VeidooId,'' FirmId FROM tt WHERE LimitGroupSetId NOT IN (SELECT CPId FROM Cte3)
			)z
			LEFT JOIN (SELECT tt.LimitGroupSetId CPId,[Sort] FROM tt)t ON z.LimitGroupSetId=t.CPId
            )
            SELECT Cte4.LimitValue,Cte4.LimitGroupSetId,Cte2.PersonalId,Cte2.VeidooId,Cte2.FirmId,Cte4.CPName,Cte4.Remark,Cte4.Rate FROM Cte2
            RIGHT JOIN Cte4 ON Cte2.CPId=Cte4.LimitGroupSetId
            WHERE Cte4.RowNum > @page4 AND Cte4.RowNum <= @page5";
            #endregion
            object[] CacheSqlPara = new object[7];
            CacheSqlPara[0] = sql;
            CacheSqlPara[1] = "@LimitId";
            CacheSqlPara[2] = LimitId;
            CacheSqlPara[3] = "@page4";
            CacheSqlPara[4] = page;
            CacheSqlPara[5] = "@page5";
            CacheSqlPara[6] = page + pagesize;
            return DBHelper.GetDtNormal(DBName, DBHelper.GetCreateParameter(CacheSqlPara));
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="LimitId"></param>
        /// <param name="Sort"></param>
        /// <param name="LimitType"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            const string sql = "UPDATE [SC_LimitGroupSet] SET [LimitValue]=@LimitValue,[LimitId]=@LimitId,[Sort]=@Sort WHERE [LimitType]=@LimitType";
            object[] cachesql = { sql, "@LimitValue", LimitValue, "@LimitId", LimitId, "@Sort", Sort, "@LimitType", LimitType };
            string exesql = DBHelper.GetCreateParameter(cachesql);
            return DBHelper.ExeNonqueryInt(DBName, exesql) > 0;
        }

        /// <summary>
        /// 更改数据值
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <param name="LimitId"></param>
        /// <param name="LimitType"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            string LimitTypeTxt = StringRestore.Addsymbol(EscapeSql(LimitType), "'", ",");
            LimitTypeTxt = string.Concat("'", LimitTypeTxt, "'");
            string sql = string.Format("UPDATE [SC_LimitGroupSet] SET [LimitValue]='{0}' WHERE [LimitId]='{1}' AND [LimitType] IN ({2})", EscapeSql(LimitValue), EscapeSql(LimitId), LimitTypeTxt);
            return DBHelper.ExeNonqueryInt(DBName, sql) > 0;
        } 
        #endregion

        #region ERPV3.X门店商品分类

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            #region 获取数量
            string countSql = @"SELECT COUNT(x.PtypeId) FROM [SC_PtypeGroup] x";

            count = (int)(DBHelper.GetSingle(DBName, countSql));

            #endregion
            #region 生成sql

            string sql = string.Format(@";WITH a AS(
SELECT [PtypeId],[PtypeCode],[PtypeName],(row_number() over(order by [CreateTime] desc)) AS RecNo FROM [SC_PtypeGroup])
SELECT b.[PtypeId],b.[PtypeCode],b.[PtypeName] FROM a b WHERE RecNo>{0} and RecNo<={1}", page, page + pagesize);

            //现实所有类别
            return DBHelper.GetDtNormal(DBName, sql);
            #endregion
        }

        /// <summary>
        /// 查询单个商品分类
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            #region 获取数量
            string countSql = string.Format(@"SELECT COUNT(x.PtypeId) FROM [SC_PtypeGroup] x WHERE x.[PtypeCode]='{0}'", EscapeSql(PtypeCode));
            count = (int)(DBHelper.GetSingle(DBName, countSql));

            #endregion
            #region 生成sql
            countSql = string.Format(@"WITH a AS (
SELECT [PtypeId],[PtypeCode],[PtypeName],[Comment],(row_number() over(order by [CreateTime] desc)) AS RecNo FROM [SC_PtypeGroup] WHERE [PtypeCode] ='{2}'
)
SELECT [PtypeId],[PtypeCode],[PtypeName],[Comment] FROM a WHERE RecNo>{0} and RecNo<={1}", page, page + pagesize, EscapeSql(PtypeCode));
            //商品分类
            return DBHelper.GetDtNormal(DBName, countSql);
            #endregion
        }

        /// <summary>
        /// 新增时判断编号或名称是否重复
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            #region check repeat ptypeCode          
            string[] strCheckptypeCode = new string[5];
            strCheckptypeCode[0] = "SELECT COUNT(*) FROM [SC_PtypeGroup] WHERE ( PtypeCode='";
            strCheckptypeCode[1] = EscapeSql(ptypeCode);
            strCheckptypeCode[2] = "'  OR PtypeName='";
            strCheckptypeCode[3] = EscapeSql(ptypeName);
            strCheckptypeCode[4] = "' ) ";

            string countSql = string.Concat(strCheckptypeCode);
            return (int)(DBHelper.GetSingle(DBName, countSql)) > 0;
            #endregion
        }

        /// <summary>
        /// 添加商品分类
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            string sql = @"INSERT INTO [PtypeGroup](PtypeId,PtypeCode,PtypeName,Baleid,Comment,CreateTime) VALUES(@PtypeId,@PtypeCode,@PtypeName,@Baleid,@Comment,@CreateTime)";

            object[] strsql = new object[13];
            strsql[0] = sql;

            strsql[1] = "@PtypeId";
            strsql[2] = ptypeCode;
            strsql[3] = "@PtypeCode";
            strsql[4] = ptypeCode;
            strsql[5] = "@PtypeName";
            strsql[6] = ptypeName;
            strsql[7] = "@Baleid";
            strsql[8] = "";
            strsql[9] = "@Comment";
            strsql[10] = comment;
            strsql[11] = "@CreateTime";
            strsql[12] = DateTime.Now.CheckDateTime();

            string AlterStr = DBHelper.GetCreateParameter(strsql);
            return DBHelper.ExeNonqueryInt(DBName, AlterStr) > 0;
        }

        /// <summary>
        /// 编辑时判断编号是否更改过
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            #region check repeat ptypeCode          
            string[] strCheckptypeCode = new string[7];
            strCheckptypeCode[0] = "SELECT COUNT(*) FROM [SC_PtypeGroup] WHERE ( PtypeCode='";
            strCheckptypeCode[1] = EscapeSql(ptypeCode);
            strCheckptypeCode[2] = "'  OR PtypeName='";
            strCheckptypeCode[3] = EscapeSql(ptypeName);
            strCheckptypeCode[4] = "' )  And PtypeId='";
            strCheckptypeCode[5] = EscapeSql(ptypeId);
            strCheckptypeCode[6] = "'";

            string countSql = string.Concat(strCheckptypeCode);
            return (int)(DBHelper.GetSingle(DBName, countSql)) > 0;
            #endregion
        }

        /// <summary>
        /// 修改商品分类
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            const string sql = "updaTe [PtypeGroup] SET PtypeCode=@PtypeCode,PtypeName=@PtypeName,Comment=@Comment WHERE PtypeId=@PtypeId";

            object[] cachesql = new object[9];
            cachesql[0] = sql;
            cachesql[1] = "@PtypeCode";
            cachesql[2] = ptypeCode;
            cachesql[3] = "@PtypeName";
            cachesql[4] = ptypeName;
            cachesql[5] = "@Comment";
            cachesql[6] = comment;
            cachesql[7] = "@PtypeId";
            cachesql[8] = ptypeId;

            string exesql = DBHelper.GetCreateParameter(cachesql);
            return DBHelper.ExeNonqueryInt(DBName, exesql) > 0;
        }

        /// <summary>
        /// 删除商品分类
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            string sql = string.Concat("DELETE FROM [PtypeGroup] WHERE PtypeId='", EscapeSql(ptypeId), "' ");
            sql = string.Concat(sql, "DELETE FROM [PtypeGroupSet] WHERE PtypeId='", EscapeSql(ptypeId), "' ");
            return DBHelper.ExeNonqueryInt(DBName, sql) > 0;
        }

        /// <summary>
        /// 获取快捷方式的商品列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder CacheSql = new StringBuilder("");
            CacheSql.Append(@" SELECT TOP 6 p.[p_Name],i.[PrintDeviceCode] formID,i.[PtypeCode] PtypeCode,i.[OrderNub] sort FROM [Ptype] p JOIN [BelratorPtypePrintStore] i ON p.[ptypeCode]=i.[PtypeCode] GROUP BY i.[CreateTime],i.[PrintDeviceCode],i.[PtypeCode],i.[OrderNub],p.[p_Name] ORDER BY i.[CreateTime] DESC");

            string sql = CacheSql.ToString();
            return DBHelper.GetDtNormal(DBName, sql);
        }

        /// <summary>
        /// 删除单个商品分类集合
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            string[] strsql = new string[5];
            strsql[0] = "DELETE FROM [PtypeGroupSet] WHERE PtypeId='";
            strsql[1] = EscapeSql(ptypeId);
            strsql[2] = "' AND TypeId ='";
            strsql[3] = EscapeSql(typeid);
            strsql[4] = "'";
            string Sql = string.Concat(strsql);

            string AlterStr = DBHelper.GetCreateParameter(Sql, new Object[10]);
            return DBHelper.ExeNonqueryInt(DBName, AlterStr) > 0;
        }
        #endregion

        #region ERPV3.X集合收件

        /// <summary>
        /// 删除集合
        /// </summary>
        /// <param name="nub"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelCollection(string nub, string DBName)
        {
            StringBuilder CacheSql = new StringBuilder("");
            CacheSql.Append(string.Format(@" DELETE [SC_CollectionSet] WHERE nub ='{0}' ", EscapeSql(nub)));
            var sql = CacheSql.ToString();
            return DBHelper.ExeNonqueryInt(DBName, sql);
        }
        #endregion

        #region 员工新增重复登录号检查
        /// <summary>
        /// 为员工新增检查是否重复登录号
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            StringBuilder CacheSql = new StringBuilder("");
            CacheSql.Append(string.Format(@" SELECT LoginID FROM [ChainOperatorInfo] WHERE LoginID='{0}' ", EscapeSql(LoginID)));
            var sql = CacheSql.ToString();
            return DBHelper.GetDtNormal(DBName, sql).Rows.Count;
        }
        #endregion
    }
}

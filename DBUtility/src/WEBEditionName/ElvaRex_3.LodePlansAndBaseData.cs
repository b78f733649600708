/*
 * Reads and deletes shipment plan rows (lodeplan, lodebill) and browses the BaseData code tree.
 * Every method builds its SQL by string concatenation, doubling single quotes in caller text so it
 * stays inside its literal. It then runs the SQL through SqlHelper on the master connection for
 * DBName. Deleting a plan batch also prunes its OPLogRecord entries. The tree methods filter by
 * parent ID, and GetStore, GetStoreCount and GetStoreBack page with ROW_NUMBER over Title.
 */
using System;
using System.Data;
using DBUtility;
using System.Text;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;
using Model;
namespace DBUtility.WEBEditionName
{ 
    partial class ElvaRex_3: BaseWEBEditionName
    {
        /// <summary> 
        /// 删除已生成的非简单送货计划
        /// </summary>
        /// <param name="billid">单据ID</param>
        /// <param name="customerid">客户ID</param>
        /// <param name="num">批次</param> 
        /// <returns></returns>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder sb = new StringBuilder();  
            #region sql
            // Deletes plans for the bill whose linked lodebill customer and batch number match.
            // The WHERE test on b.CusID discards unmatched left-join rows, so this behaves like an
            // inner join. An empty or null billid or customerid deletes nothing, because the
            // isnull(...)<>'' checks reject blanks.
            sb.Append(@"delete a from 
                        lodeplan a 
                        left join lodebill b on a.lodeid = b.id
                        where isnull(a.billid,'') <> '' and a.billid = '" + (billid ?? "").Replace("'", "''") + @"' and isnull(b.CusID,'') <> '' and b.CusID = '" + (customerid ?? "").Replace("'", "''") + @"' and a.Num = '" + (num ?? "").Replace("'", "''") + "'"); 
            #endregion
            int resoult = SqlHelper.ExecuteNonquery(GetMasterConnection(DBName), CommandType.Text,sb.ToString()); 
            // Log cleanup runs only when at least one plan row was actually deleted.
            if (resoult > 0)
            {
                StringBuilder sql = new StringBuilder();
                // Removes the log rows for this exact batch, plan type and app version. The same
                // batch then selects the plans still left for the bill, so one round trip serves
                // both steps.
                sql.Append(@"delete from OPLogRecord where ModuleName = '"+StaticConst.LOGMODULENAME_COMMPLAN+"' and billid ='" + (billid ?? "").Replace("'", "''") + @"' and typeid = '" + StaticConst.CERTIFICATETYPE_LODEPLAN + @"'  and num = '" + (num ?? "").Replace("'", "''") + @"' and Requver='"+StaticConst.AppVer+"'");
                sql.Append(@" select id from lodeplan where billid = '" + (billid ?? "").Replace("'", "''") + "'");
                DataTable dt = SqlHelper.ExecuteTable(GetMasterConnection(DBName), CommandType.Text, sql.ToString());
                // With no plans left for the bill, every OPLogRecord row for this module and bill
                // is cleared, whatever its type, batch or version.
                if (dt.Rows.Count == 0)
                {
                    StringBuilder sqlLog = new StringBuilder();
                    sqlLog.Append(@"delete from OPLogRecord where ModuleName = '" + StaticConst.LOGMODULENAME_COMMPLAN + "' and billid ='" + (billid ?? "").Replace("'", "''") + "'");
                    SqlHelper.ExecuteNonquery(GetMasterConnection(DBName), CommandType.Text, sqlLog.ToString());
                }
            }
            // Reports only the number of plan rows deleted; log deletions are not counted.
            return resoult;
        }

        /// <summary> 
        /// 根据发货明细获取所有对应的客户信息
        /// </summary>
        /// <param name="where">条件ID</param>
        /// <param name="billid">销售主单ID</param> 
        /// <returns></returns>
        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            #region sql
            // Lists store-flagged, non-cancelled save rows tied to billid for the customers found
            // in the given SaleDetail IDs. Returned rows (BackFlag 1) are skipped, and a null
            // BackFlag counts as 0. GROUP BY CusID makes each customer appear once.
            strSql.Append(@"SELECT CusName+'（正式）' CusName,b.ID 
                                  FROM save b
                                  join 
                                  (
                                  SELECT 
                                  i.CusID 
                                  FROM SaleDetail i 
                                  where i.id in(" + QuoteLodeIdList(where) + ") and isnull(i.BackFlag,0)=0 group by i.CusID) e  on e.CusID = b.ID where " + @"TOBILLID = '" + (billid ?? "").Replace("'", "''") + "' and b.CANCELLATION = 0 and ISNULL(b.ISSTORE, 0) = 1" + ""); 
            #endregion
            return SqlHelper.ExecuteTable(GetMasterConnection(DBName), CommandType.Text,
                strSql.ToString());
        }

        /// <summary>
        /// Normalises a comma-separated ID list into SQL string literals. For example, "12, '3''4'"
        /// becomes "'12','3''4'". "12" is simply wrapped in quotes. "'3''4'" loses its outer
        /// quotes, becomes 3'4, then has the quote doubled again and is wrapped. Null or empty
        /// input yields one empty literal ''.
        /// </summary>
        private static string QuoteLodeIdList(string values)
        {
            string[] items = (values ?? "").Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + item.Replace("'", "''") + "'";
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// 更新未保存的计划清空计划（非简单送货的）
        /// </summary>
        /// <param name="count">单据数</param>
        /// <param name="issave">是否保存</param>
        /// <returns></returns>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        { 
            StringBuilder strSql = new StringBuilder();
            // The issave flag picks the floor for the decremented num: 2 when issave is "0",
            // otherwise 1. Below that floor, num is set to ''. The count text is assigned to an
            // int variable in SQL, so non-numeric input fails at the server.
            if (issave == "0")
            {
                strSql.Append(@"declare @count int set @count = '" + (count ?? "").Replace("'", "''") + @"' update lodebill set num=case when num - @count >= 2 then num - @count else '' end,PActualNum2 = 0 where Num = (case when num - @count >= 2 then num - @count else '' end)");
            }
            else
            {
                strSql.Append(@"declare @count int set @count = '" + (count ?? "").Replace("'", "''") + @"' update lodebill set num=case when num - @count >= 1 then num - @count else '' end,PActualNum2 = 0 where Num = (case when num - @count >= 1 then num - @count else '' end)");
            }
            return SqlHelper.ExecuteNonquery(GetMasterConnection(DBName), CommandType.Text,
                strSql.ToString());
        }

        /// <summary>
        /// 获取类型结构形成表
        /// </summary> 
        /// <param name="aSel">用于区分工艺路线、工序、机器、模具和标准人员</param>
        /// <param name="aCondition">查询条件，用于筛查类型类别（BaseData.PTYPE:A-产品,B-产品类别,C-材料,D-材料类别)</param> 
        /// <param name="parid">上级编码</param>
        /// <returns></returns>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            string sqlP = string.Empty;
            // Parent filter: null or empty parid restricts to root rows (parid '0'). A parid of
            // "0", even with trailing spaces, adds no parent filter and returns every level. Any
            // other value restricts to that parent's direct children.
            if (string.IsNullOrEmpty(parid) == false)
            {
                if (parid.TrimEnd() != "0")
                {
                    sqlP = @" and parid='" + parid.Replace("'", "''") + "'";
                }
            }
            else
                sqlP = @" and parid ='0'";
            // Only the first character of aCondition is used. PRD filters MAKEABLE, while MAT and
            // MCH filter PTYPE. Any other aSel adds no type filter. Substring(0, 1) is safe here
            // because empty aCondition is excluded above.
            if (string.IsNullOrEmpty(aSel) == false && string.IsNullOrEmpty(aCondition) == false)
            {
                if (aSel == "PRD")
                {
                    sqlP = @" and MAKEABLE='" + aCondition.Substring(0, 1).Replace("'", "''") + @"' "+ sqlP;
                }
                else if (aSel == "MAT")
                {
                    sqlP = @" and PTYPE='" + aCondition.Substring(0, 1).Replace("'", "''") + @"' " + sqlP;
                }
                else if (aSel == "MCH")
                {
                    sqlP = @" and PTYPE='" + aCondition.Substring(0, 1).Replace("'", "''") + @"' " + sqlP;
                }
            }

            DataTable dt = Common.GetPubBaseDataWEBTB();
            // hasChild holds the ID of some child row, or '' for a leaf. Rows with blank parid,
            // unused rows and ReferType 'ST' are excluded, and results are sorted by NAMEC.
            string strSql = String.Format(@"select ID,NAMEC,PARID,ISNULL((select top 1 ID from BaseData where parid=a.ID ),'') as hasChild from BaseData a where a.parid<>'' and a.isused=1 and ReferType<>'ST' {0} order by NAMEC", sqlP);
            return SqlHelper.ExecuteTable(GetMasterConnection(DBName), CommandType.Text,
                strSql);
        }
        /// <summary>
        /// 获取类型结构-排除自己
        /// </summary>
        /// <param name="Parid"></param>
        /// <returns></returns>
        public override string GetPtypeParid(string Parid, string DBName)
        {
            try
            {
                // Returns the ParID of the row with this ID. Any failure in the query, or in
                // turning its result into a string, returns "" instead of throwing.
                string strSql = String.Format("select ParID from BaseData where id='{0}'", (Parid ?? "").Replace("'", "''"));
                string aResults = SqlHelper.ExecuteScalar(GetMasterConnection(DBName), CommandType.Text, strSql).ToString();
                return aResults;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// 获取产品类型或材料类型结构-排除自己
        /// </summary> 
        /// <param name="selType">A：产品，B：材料</param>
        /// <param name="nameORcode">ID或者note</param>
        /// <returns></returns>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strWhereO = "";
            // With no parid, the listing starts at root rows (ParID '0'). Null ParID counts as ''
            // and so is not treated as root.
            if (string.IsNullOrEmpty(parid))
            {
                strWhereO = @" isnull(Parid,'')='0' ";
            }
            else
            {
                strWhereO = " isnull(ParID,'')='" + parid.Replace("'", "''") + "'";
            }
            // A non-empty nameORcode replaces the parent filter completely with an exact ID match.
            // Both selType branches build the same filter, so selType does not change the result.
            if (string.IsNullOrEmpty(nameORcode) == false)
            {
                if (selType == "A")
                {
                    strWhereO = " ID = '" + nameORcode.Replace("'", "''") + "'";
                }
                else
                {
                    strWhereO = " ID = '" + nameORcode.Replace("'", "''") + "'";
                }
            }
            // page is a row offset, not a page number: page 20 with pagesize 10 returns RowNum 21
            // through 30, ordered by Title. HasChild is NULL for leaves here, since there is no
            // ISNULL. LIKE 'BD' has no wildcards, so it matches only 'BD'.
            string[] str = new string[]{@"select * from (select ROW_NUMBER() over(order by Title) as RowNum,ID,NameC,ParID,(select top 1 ID from BaseData where ParID=a.ID) as HasChild " +
                "from baseData a where ReferType like 'BD' and ", strWhereO, ") t where RowNum between " , (page + 1).ToString() , " and " , (page + pagesize).ToString() , " order by RowNum "};
            string strSql = string.Concat(str);
           
            return SqlHelper.ExecuteTable(GetMasterConnection(DBName), CommandType.Text,
                                strSql);
        }
        /// <summary>
        /// 获取总记录数
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strWhere = "";
            string strWhereO = "";

            // Uses the same filter rules as GetStore, so this total matches the rows GetStore
            // pages through for the same arguments.
            if (string.IsNullOrEmpty(parid))
            {
                strWhereO = @" isnull(Parid,'')='0' ";
            }
            else
            {
                strWhereO = " isnull(ParID,'')='" + parid.Replace("'", "''") + "'";
            }
            if (string.IsNullOrEmpty(nameORcode) == false)
            {
                if (selType == "A")
                {
                    strWhereO = " ID = '" + nameORcode.Replace("'", "''") + "'";
                }
                else
                {
                    strWhereO = " ID = '" + nameORcode.Replace("'", "''") + "'";
                }
            }
            // Counts the filtered BD rows; the outer alias allcount only names the derived table.
            strWhere = strWhere + @"SELECT COUNT(1) as allcount FROM (select ID,NameC,ParID from baseData where ReferType like 'BD' and  " + strWhereO + @") allcount";
            
            return Common.ToDBC_I(SqlHelper.ExecuteScalar(GetMasterConnection(DBName), CommandType.Text,
                                strWhere));
        }
        /// <summary>
        /// 基础编码顶级节点
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            #region sql
            // Pages through every BD row with no parent or ID filter, using the same offset rule
            // as GetStore. The HasChild probe ignores a child whose ID equals parid, so that node
            // is not reported as its own parent's child.
            string[] str = new string[]{@"select * from (select ROW_NUMBER() over(order by Title) as RowNum,ID,NameC,ParID,(select top 1 ID from BaseData where ParID=a.ID and ID<>'",(parid ?? "").Replace("'", "''"),"') as HasChild " +
                "from baseData a where ReferType like 'BD') t where RowNum between " , (page + 1).ToString() , " and " , (page + pagesize).ToString() , " order by RowNum "};
            string strSql = string.Concat(str);
            #endregion
            
            return SqlHelper.ExecuteTable(GetMasterConnection(DBName), CommandType.Text,
                                strSql);
        }
    }
}

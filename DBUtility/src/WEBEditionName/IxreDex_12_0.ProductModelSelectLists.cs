/*
 * Four methods build paged lookup lists from the web database, each against its own
 * Web_IntelligenceBCUSSelect table and model column, and all follow the same steps. An inner query
 * picks model values, either straight from the table or, when search text is given, through
 * REL_PtypeModelSP joined on Rpid. An optional shelf-model filter on GDTypeModeID is appended. The
 * total is counted over that inner query, then an outer query returns distinct rows whose ID is
 * among the inner values, ordered by 如意行号 and cut to one page. Each method opens and disposes its
 * own connection and writes Total back through the ref parameter.
 */
using Dapper;
using static Model.Web_Query;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        #region 产品型号查询
        /// <summary>
        /// 获取产品型号列表数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetPtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // cmdText starts as the inner query; the trailing "where 1=1" lets later filters be
            // appended with " and ..." whichever branch was taken.
            string cmdText = "";
            if (string.IsNullOrEmpty(data.SearchText))
            {
                cmdText += @"select Model共用性 from Web_IntelligenceBCUSSelect where 1=1";
            }
            else
            {
                // With search text, alias a is REL_PtypeModelSP and b is the lookup table, so
                // later filters on this branch must use the a. and b. prefixes.
                cmdText += @" select b.Model共用性 from REL_PtypeModelSP a INNER JOIN Web_IntelligenceBCUSSelect b ON a.Rpid = b.ID where 1=1 ";
            }

            using (DbContext db = MySqlHelper.ConnectionWEB(DBName))
            {
                // The anonymous object supplies @Ptype, @SearchText and @id to every statement run
                // on db. When data.Ptype is empty, Ptype falls back to the integer value of
                // PtypeKey.SI名称 as a string, and that value is echoed in each row's Ptype column.
                object cnn = new { Ptype = !string.IsNullOrEmpty(data.Ptype) ? data.Ptype : Convert.ToInt32(Constants.PtypeKey.SI名称).ToString(), SearchText = Holders.StringResources.GetString(139251) + data.SearchText + Holders.StringResources.GetString(139251), id = data.id };
                // Sselect narrows the list to rows linked to the shelf model data.id.
                if (data.Sselect)
                {
                    //产品型号列表选中货架型号的查询条件
                    if (db.ExecuteSingle<int>("select count(1) from REL_PtypeModelSP where GDTypeModeID=@id", cnn, commandType: CommandType.Text) > 0)
                    {
                        // Returns before Total is assigned, so the caller keeps whatever value it
                        // passed in.
                        return new DataTable();
                    }
                    // The filter depends on which inner query was chosen. Without search text
                    // there is no alias, so it uses a subquery on Rpid; with search text it
                    // filters the joined a.GDTypeModeID.
                    cmdText += string.IsNullOrEmpty(data.SearchText) ? " and ID in (select Rpid from REL_PtypeModelSP where GDTypeModeID = @id)" : " and a.GDTypeModeID = @id";
                }
                // Total counts every row of the inner query, before the outer distinct and paging,
                // so it can exceed the number of distinct rows a page set returns.
                Total = db.ExecuteSingle<int>(string.Format(@"select count(1) from ({0}) tb", cmdText), cnn);
                // Placeholder {1} is the page size and {2} the skipped row count; for page 3 and
                // limit 20, the query skips 40 rows and fetches 20. OFFSET/FETCH requires the
                // ORDER BY.
                string cmdSql = string.Format(@"select distinct @Ptype AS Ptype, ID,如意行号,'' as select1,0 as isAddSearch,Url图片1,Word规格,Word适用范围,Word相关型号 from Web_IntelligenceBCUSSelect where ID in ({0}) order by 如意行号 OFFSET {2} ROWS FETCH NEXT {1} ROWS ONLY", cmdText, data.limit, (data.page - 1) * data.limit);
                // Rows are mapped to GetRightInfoSelectListModel and converted back to a DataTable
                // for the caller.
                return db.Query<GetRightInfoSelectListModel>(cmdSql, cnn).AsDataTable();
            }
        }
        #endregion

        #region 兼容件查询
        /// <summary>
        /// 获取兼容件列表数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetBtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            string cmdText = "";
            if (string.IsNullOrEmpty(data.SearchText))
            {
                // Same flow as the product-model list, but drawing on the Model替代 column of the
                // Btype table.
                cmdText += @"select Model替代 from Web_IntelligenceBCUSSelectBtype where 1=1";
            }
            else
            {
                cmdText += @" select b.Model替代 from REL_PtypeModelSP a INNER JOIN Web_IntelligenceBCUSSelectBtype b ON a.Rpid = b.ID where 1=1 ";
            }

            using (DbContext db = MySqlHelper.ConnectionWEB(DBName))
            {
                object cnn = new { Ptype = !string.IsNullOrEmpty(data.Ptype) ? data.Ptype : Convert.ToInt32(Constants.PtypeKey.SI名称).ToString(), SearchText = Holders.StringResources.GetString(139251) + data.SearchText + Holders.StringResources.GetString(139251), id = data.id };
                if (data.Sselect)
                {
                    //产品型号列表选中货架型号的查询条件
                    if (db.ExecuteSingle<int>("select count(1) from REL_PtypeModelSP where GDTypeModeID=@id", cnn, commandType: CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }
                    cmdText += string.IsNullOrEmpty(data.SearchText) ? " and ID in (select Rpid from REL_PtypeModelSP where GDTypeModeID = @id)" : " and a.GDTypeModeID = @id";
                }
                Total = db.ExecuteSingle<int>(string.Format(@"select count(1) from ({0}) tb", cmdText), cnn);
                // Only the source table differs from the product-model list; the returned columns
                // are identical.
                string cmdSql = string.Format(@"select distinct @Ptype AS Ptype, ID,如意行号,'' as select1,0 as isAddSearch,Url图片1,Word规格,Word适用范围,Word相关型号 from Web_IntelligenceBCUSSelectBtype where ID in ({0}) order by 如意行号 OFFSET {2} ROWS FETCH NEXT {1} ROWS ONLY", cmdText, data.limit, (data.page - 1) * data.limit);
                return db.Query<GetRightInfoSelectListModel>(cmdSql, cnn).AsDataTable();
            }
        }
        #endregion

        #region 系列汇总查询
        /// <summary>
        /// 获取系列汇总列表数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetKtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            string cmdText = "";
            if (string.IsNullOrEmpty(data.SearchText))
            {
                // Same flow again, drawing on the Model系列 column of the Ktype table.
                cmdText += @"select Model系列 from Web_IntelligenceBCUSSelectKtype where 1=1";
            }
            else
            {
                cmdText += @" select b.Model系列 from REL_PtypeModelSP a INNER JOIN Web_IntelligenceBCUSSelectKtype b ON a.Rpid = b.ID where 1=1 ";
            }

            using (DbContext db = MySqlHelper.ConnectionWEB(DBName))
            {
                object cnn = new { Ptype = !string.IsNullOrEmpty(data.Ptype) ? data.Ptype : Convert.ToInt32(Constants.PtypeKey.SI名称).ToString(), SearchText = Holders.StringResources.GetString(139251) + data.SearchText + Holders.StringResources.GetString(139251), id = data.id };
                if (data.Sselect)
                {
                    //产品型号列表选中货架型号的查询条件
                    if (db.ExecuteSingle<int>("select count(1) from REL_PtypeModelSP where GDTypeModeID=@id", cnn, commandType: CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }
                    cmdText += string.IsNullOrEmpty(data.SearchText) ? " and ID in (select Rpid from REL_PtypeModelSP where GDTypeModeID = @id)" : " and a.GDTypeModeID = @id";
                }
                Total = db.ExecuteSingle<int>(string.Format(@"select count(1) from ({0}) tb", cmdText), cnn);
                // Returns series fields (second image, series names, owner and first source)
                // instead of the spec fields of the other lists.
                string cmdSql = string.Format(@"select distinct @Ptype AS Ptype, ID,如意行号,'' as select1,0 as isAddSearch,Url图片2,Word系列名,Word负责人,Word简化系列名,Word最初来源 from Web_IntelligenceBCUSSelectKtype where ID in ({0}) order by 如意行号 OFFSET {2} ROWS FETCH NEXT {1} ROWS ONLY", cmdText, data.limit, (data.page - 1) * data.limit);
                return db.Query<GetRightInfoSelectListModel>(cmdSql, cnn).AsDataTable();
            }
        }
        #endregion

        #region 整机适应查询
        /// <summary>
        /// 获取整机适应列表数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetAtypeSelectList_Right(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            string cmdText = "";
            if (string.IsNullOrEmpty(data.SearchText))
            {
                cmdText += @"select Model适用的汽机 from Web_IntelligenceBCUSSelectAtype where 1=1";
            }
            else
                {
                // Only in this method can the search branch add a filter of its own before the
                // shared steps.
                cmdText += @" select b.Model适用的汽机 from REL_PtypeModelSP a INNER JOIN Web_IntelligenceBCUSSelectAtype b ON a.Rpid = b.ID where 1=1 ";
                //根据不同状态执行不同语句
                if (data.Ptype == Convert.ToInt32(Constants.PtypeKey.S最小X).ToString() || data.Ptype == Convert.ToInt32(Constants.PtypeKey.S最大X).ToString() || data.Ptype == Convert.ToInt32(Constants.PtypeKey.S中置PTO输出).ToString() || data.Ptype == Convert.ToInt32(Constants.PtypeKey.S位置).ToString())
                {
                    // Added only when search text is set and Ptype is one of the four PtypeKey
                    // values tested above. COLLATE makes the machine column compare to @id under
                    // Chinese_PRC_CI_AS, which is case-insensitive.
                    cmdText += @" and b.Model适用的汽机 COLLATE Chinese_PRC_CI_AS = @id";
                }
                
            }
            using (DbContext db = MySqlHelper.ConnectionWEB(DBName))
            {
                object cnn = new { Ptype = !string.IsNullOrEmpty(data.Ptype) ? data.Ptype : Convert.ToInt32(Constants.PtypeKey.SI名称).ToString(), SearchText = Holders.StringResources.GetString(139251) + data.SearchText + Holders.StringResources.GetString(139251), id = data.id };
                if (data.Sselect)
                {
                    //产品型号列表选中货架型号的查询条件
                    if (db.ExecuteSingle<int>("select count(1) from REL_PtypeModelSP where GDTypeModeID=@id", cnn, commandType: CommandType.Text) > 0)
                    {
                        return new DataTable();
                    }
                    // If Sselect is also set, a.GDTypeModeID = @id is appended as well, so both
                    // filters compare against the same data.id.
                    cmdText += string.IsNullOrEmpty(data.SearchText) ? " and ID in (select Rpid from REL_PtypeModelSP where GDTypeModeID = @id)" : " and a.GDTypeModeID = @id";
                }
                Total = db.ExecuteSingle<int>(string.Format(@"select count(1) from ({0}) tb", cmdText), cnn);
                // Returns engine data: metric maximum power, maximum torque and displacement, plus
                // engine model and brand.
                string cmdSql = string.Format(@"select distinct @Ptype AS Ptype, ID,如意行号,'' as select1,0 as isAddSearch,Url图片1, Word最大功率公制, Word最大扭矩公制, Word排量公制, Word发动机型号, Word发动机品牌 from Web_IntelligenceBCUSSelectAtype where ID in ({0}) order by 如意行号 OFFSET {2} ROWS FETCH NEXT {1} ROWS ONLY", cmdText, data.limit, (data.page - 1) * data.limit);
                return db.Query<GetRightInfoSelectListModel>(cmdSql, cnn).AsDataTable();
            }
        }
        #endregion
    }
}

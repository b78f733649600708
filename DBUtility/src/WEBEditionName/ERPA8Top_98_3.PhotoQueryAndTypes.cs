/*
 * Builds and runs SQL Server text for the photo-by-bill pages: listing bills with their image
 * groups, the URL query, image-group maintenance, clearing a bill's images and listing
 * registrations. Every value from the caller is put into the SQL text through SqlText, for quoted
 * text, or SqlNumber, for bare integers. Each method sends its SQL through SQLHelper with the
 * command text that WSqlDebug.GetCommandText builds from SQLHelper.erpsys, "Option_NewAuthority;"
 * and the database name. GetPhotoQueryList, GetPhotoQueryUrl and deleteImgData rebuild the same
 * date, type and status filter fragment independently, so a change to one filter must be repeated
 * in each.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Brien
        /// becomes O''Brien; null is returned as null and concatenates as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts only text that parses as a signed 64-bit integer and returns it for direct use
        /// as an unquoted SQL number. Null, "4.5", "12a" or anything outside the long range throw
        /// ArgumentException, so callers fail before any SQL is sent.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long parsed;
            // Leading sign and surrounding spaces are allowed and parsing uses the invariant
            // culture, so " -42 " passes, while thousands separators and decimals do not.
            if (!long.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out parsed))
                throw new ArgumentException("Value must be an integer.");
            // Returns the caller's trimmed text, not the parsed long, so " -42 " yields "-42" and
            // "007" stays "007".
            return value.Trim();
        }
        #region 批量生成照片
        /// <summary>
        /// Runs two queries: one without paging whose row count is written to count, then the paged
        /// query whose rows are returned. Both union one row per bill with empty image-group
        /// columns and one row per bill and image group.
        /// </summary>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count,string DBName)
        {
            // Each filter is added only when its argument is non-empty; dates are compared as
            // quoted text against jc.billdate.
            string sqlwhere = "";
            //生产日期
            if (!string.IsNullOrEmpty(bdate)) sqlwhere += " and jc.billdate >= '" + SqlText(bdate) + "' ";
            if (!string.IsNullOrEmpty(edate)) sqlwhere += " and jc.billdate <= '" + SqlText(edate) + "' ";
            //供应商
            if (!string.IsNullOrEmpty(btypeid)) sqlwhere += " and b.typeid = " + SqlNumber(btypeid) + "  ";
            if (!string.IsNullOrEmpty(etypeid)) sqlwhere += " and a.typeid = " + SqlNumber(etypeid) + "  ";
            //图片状态
            if (!string.IsNullOrEmpty(imagetype)) sqlwhere += " and tu.isstop = " + SqlNumber(imagetype) + "  ";
            string typeid_hz = string.Empty;//类型
            // chk1 must not be null, because Contains is called on it; any value containing the
            // character 1 limits A.typeid to 2 or 3.
            if(chk1.Contains("1"))
            {
                typeid_hz = " and A.typeid in (2,3) ";//仅限原材料
            }else 
                typeid_hz = "";//所有采购入库单
            // The parts are concatenated in index order, so sqlwhere lands after the first
            // branch's WHERE clause, while the second branch after UNION ALL gets only typeid_hz.
            string[] sb1 = new string[10];
            sb1[0] = " SELECT * FROM ( SELECT * ,ROW_NUMBER() OVER ( ORDER BY Billid Desc ) AS RowNumber FROM (SELECT A.BillNo as Billid, A.BillDate as MakeDate, B.FullName as TypeName, '' as ImageTypeId, '' as ImageTypeName,'' as mNote,'1' as Flag,'' as PicCount   " +
                " FROM GenBaseBill A   " +
                " Left Join hz_wg_img B on a.billno = b.billid   " +
                " INNER JOIN (select * from (SELECT  '' as id,'30009' as typeid,billid, billno as billno from buygoodsbill  where isnull(mid,0) > 0  union all select '' as id," +
                "'30013' as typeid,billid, billno as billno from sellreceivebill where isnull(mid,0) > 0  union all " +
                "select '' as id,'30014' as typeid,billid, billno as billno from salesoutbill where isnull(mid,0) > 0 ) b) G   " +
                " ON A.BillId = G.billid   " +
                " left join (select * from jc_jybg) jc on jc.u_dh = A.BillNo   " +
                " left join hz_wg_img_tp tu on tu.billid = A.BillNo   " +
                " WHERE A.typeid = G.typeid ";
            sb1[1] = typeid_hz;
            sb1[2] = " ";
            sb1[3] = sqlwhere;
            // In this branch, bills with no matching image-group row fall back to the fixed
            // placeholder text for both ImageTypeId and ImageTypeName.
            sb1[4] = " group by A.BillNo , A.BillDate  , B.FullName                        UNION ALL                        SELECT A.BillNo as Billid, A.BillDate as MakeDate, B.FullName as TypeName , isnull(C.TypeId,'未分组') as ImageTypeId , isnull(C.TypeName,'未分组') as ImageTypeName ,'' as mNote,'1' as Flag,'' as PicCount    " +
                " FROM GenBaseBill A                        Left Join hz_wg_img B on a.billno = b.billid                       LEFT JOIN hz_wg_img_Type C ON b.ImageTypeCode = C.TypeCode                        INNER JOIN (select * from (SELECT  '' as id,'30009' as typeid,billid, billno as billno from buygoodsbill  where isnull(mid,0) > 0 " +
                " union all select '' as id,'30013' as typeid,billid, billno as billno from sellreceivebill  where isnull(mid,0) > 0  " +
                " union all select '' as id,'30014' as typeid,billid, billno as billno from salesoutbill where isnull(mid,0) > 0  " +
                ") b) G        ON A.BillId = G.billid                       left join (select * from jc_jybg) jc on jc.u_dh = A.BillNo                       left join hz_wg_img_tp tu on tu.billid = A.BillNo                         WHERE A.typeid = G.typeid ";
            sb1[5] = typeid_hz;
            // RowNumber is assigned over the whole union, ordered by Billid descending, before the
            // range is applied.
            sb1[6] = "  group by A.BillNo , C.TypeId , C.TypeName ,A.BillDate  , B.FullName ) A ) T WHERE RowNumber > ";
            // page is used as a row offset, not a page index: page=20 and pagesize=10 keep
            // RowNumber 21 to 30.
            int num = page + 0;
            sb1[7] = num.ToString();
            sb1[8] = " AND RowNumber <= ";
            num = page + pagesize;
            sb1[9] = num.ToString();
            string str = string.Concat(sb1);
            // The same union without ROW_NUMBER or the range, run only so its rows can be counted.
            string[] SQLStr = new string[7];
            SQLStr[0] = " SELECT * FROM (SELECT A.BillNo as Billid, A.BillDate as MakeDate, B.FullName as TypeName, '' as ImageTypeId, '' as ImageTypeName,'' as mNote,'1' as Flag,'' as PicCount   " +
                " FROM GenBaseBill A   " +
                " Left Join hz_wg_img B on a.billno = b.billid   " +
                " INNER JOIN (select * from (SELECT  '' as id,'30009' as typeid,billid, billno as billno from buygoodsbill  where isnull(mid,0) > 0  union all select '' as id," +
                "'30013' as typeid,billid, billno as billno from sellreceivebill where isnull(mid,0) > 0  union all " +
                "select '' as id,'30014' as typeid,billid, billno as billno from salesoutbill where isnull(mid,0) > 0 ) b) G   " +
                " ON A.BillId = G.billid   " +
                " left join (select * from jc_jybg) jc on jc.u_dh = A.BillNo   " +
                " left join hz_wg_img_tp tu on tu.billid = A.BillNo   " +
                " WHERE A.typeid = G.typeid ";
            SQLStr[1] = typeid_hz;
            SQLStr[2] = " ";
            SQLStr[3] = sqlwhere;
            SQLStr[4] = " group by A.BillNo , A.BillDate  , B.FullName                        UNION ALL                        SELECT A.BillNo as Billid, A.BillDate as MakeDate, B.FullName as TypeName , isnull(C.TypeId,'未分组') as ImageTypeId , isnull(C.TypeName,'未分组') as ImageTypeName ,'' as mNote,'1' as Flag,'' as PicCount    " +
                " FROM GenBaseBill A                        Left Join hz_wg_img B on a.billno = b.billid                       LEFT JOIN hz_wg_img_Type C ON b.ImageTypeCode = C.TypeCode                        INNER JOIN (select * from (SELECT  '' as id,'30009' as typeid,billid, billno as billno from buygoodsbill  where isnull(mid,0) > 0 " +
                " union all select '' as id,'30013' as typeid,billid, billno as billno from sellreceivebill  where isnull(mid,0) > 0  " +
                " union all select '' as id,'30014' as typeid,billid, billno as billno from salesoutbill where isnull(mid,0) > 0  " +
                ") b) G        ON A.BillId = G.billid                       left join (select * from jc_jybg) jc on jc.u_dh = A.BillNo                       left join hz_wg_img_tp tu on tu.billid = A.BillNo                         WHERE A.typeid = G.typeid ";
            SQLStr[5] = typeid_hz;
            SQLStr[6] = "  group by A.BillNo , C.TypeId , C.TypeName ,A.BillDate  , B.FullName ) A   ";
            string str18 = string.Concat(SQLStr);
            DataTable dataTable = SQLHelper.Query(WSqlDebug.GetCommandText(String.Format("{0}Option_NewAuthority;", SQLHelper.erpsys), DBName), str18).Tables[0];
            // count is the number of union rows, so a bill with image groups counts once for its
            // plain row and once per group.
            count = dataTable.Rows.Count;
            return SQLHelper.Query(WSqlDebug.GetCommandText(String.Format("{0}Option_NewAuthority;", SQLHelper.erpsys), DBName), str).Tables[0];
        }
        #endregion

        #region 生成Url
        /// <summary>
        /// Builds the same filter fragment as GetPhotoQueryList and hands it to a stored procedure
        /// call instead of an inline query.
        /// </summary>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            string sqlwhere = "";
            //生产日期
            if (!string.IsNullOrEmpty(bdate)) sqlwhere += " and jc.billdate >= '" + SqlText(bdate) + "' ";
            if (!string.IsNullOrEmpty(edate)) sqlwhere += " and jc.billdate <= '" + SqlText(edate) + "' ";
            //供应商
            if (!string.IsNullOrEmpty(btypeid)) sqlwhere += " and b.typeid = " + SqlNumber(btypeid) + "  ";
            if (!string.IsNullOrEmpty(etypeid)) sqlwhere += " and a.typeid = " + SqlNumber(etypeid) + "  ";
            //图片状态
            if (!string.IsNullOrEmpty(imagetype)) sqlwhere += " and tu.isstop = " + SqlNumber(imagetype) + "  ";
            // The filter text is placed after the procedure name and the empty literal in the EXEC
            // text, not passed as a separate parameter.
            string str8 = string.Format(" exec PrPhotoQueryUrlTop_new ,'' {0}  ", sqlwhere);

            return SQLHelper.Query(WSqlDebug.GetCommandText(String.Format("{0}Option_NewAuthority;", SQLHelper.erpsys), DBName), str8).Tables[0];
        }
        #endregion

        #region 更新表
        /// <summary>
        /// Both arguments must be integers; the update always targets the hz_wg_img_tp row with id
        /// 1 and stamps typedate with the server's local time.
        /// </summary>
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {

            var UpdataSql = String.Format(@"   UPDATE  dbo.hz_wg_img_tp
                                                SET     isstop = {0}
                                                      ,typeusercode = {1}
                                                      ,typedate = '{2}'
                                                WHERE   id = 1
                                              ", SqlNumber(isstop), SqlNumber(typeusercode), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // True only when the database reports at least one affected row, so it returns false
            // if no row with id 1 exists.
            return (SQLHelper.ExcuteNonquery(WSqlDebug.GetCommandText(String.Format(SQLHelper.erpsys + "Option_NewAuthority;"), DBName), UpdataSql) > 0 ? true : false);

        }
        #endregion

        #region 更新表hz_wg_img_Type,添加本次LIST类型
        public override bool AddImgType(string typename, string DBName)
        {
            // Format "D" produces the 36-character hyphenated GUID form.
            string id = Guid.NewGuid().ToString("D");
            // The INSERT lists no columns, so the four values go to the table's first four columns
            // in order: id, the value from GetChineseSpell, the name, then the timestamp.
            var UpdataSql = String.Format(" INSERT INTO dbo.hz_wg_img_Type VALUES ( '{0}', '{1}' ,'{2}', '{3}' ) ", id, SqlText(CommonClass.PyChina.GetChineseSpell(typename)), SqlText(typename), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return (SQLHelper.ExcuteNonquery(WSqlDebug.GetCommandText(String.Format(SQLHelper.erpsys + "Option_NewAuthority;"), DBName), UpdataSql) > 0 ? true : false);
        }
        #endregion

        #region 判断是否在hz_wg_img_Type类别表中hz_wg_img_Type
        public override bool IsImgType(string typename, string DBName)
        {
            string typename2 = "and typename='{0}'";
            // COUNT always returns a single row, so Rows[0] exists even when nothing matches.
            string UpdataSql = string.Format(" SELECT COUNT(typename) FROM hz_wg_img_Type WHERE (1=1) " + typename2, SqlText(typename));
            DataTable dtNum = SQLHelper.Query(WSqlDebug.GetCommandText(String.Format(SQLHelper.erpsys + "Option_NewAuthority;"), DBName),UpdataSql).Tables[0];
            // True when at least one row has exactly this typename.
            return (Convert.ToInt32(dtNum.Rows[0][0]) > 0 ? true : false);
        }
        #endregion

        #region 改变类别名称
        /// <summary>
        /// Renames the image group whose num column matches, unless the new name is already
        /// present.
        /// </summary>
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            //判断是否已存在名称
            //重命名名称

            if (IsImgType(typename, DBName))
            {
                // An existing name, including the group's own current name, returns true without
                // changing anything.
                return true;//存在名称
            }

            // Placeholders are used out of order: {0} is the name, {1} the num and {2} the time
            // stamp.
            var UpdataSql = String.Format(@"  UPDATE  dbo.hz_wg_img_Type
                                                SET     TypeName = '{0}'
                                                      ,typedate = '{2}'
                                                WHERE   num = {1}
                                              ", SqlText(typename), SqlNumber(num), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return (SQLHelper.ExcuteNonquery(WSqlDebug.GetCommandText(String.Format(SQLHelper.erpsys + "Option_NewAuthority;"), DBName), UpdataSql) > 0 ? true : false);

        }
        #endregion

        #region 清空图片
        /// <summary>
        /// Always deletes the bill's rows of the given typeid from hz_wg_img_pass, and also deletes
        /// from hz_wg_img when the bill had any hz_wg_img_pass rows.
        /// </summary>
        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            string DelSql = String.Format(@"DELETE  FROM  dbo.hz_wg_img_pass WHERE billid = '{0}' and typeid = {1} ", SqlText(BillId), SqlNumber(typeid));
            string sqlcode = string.Format(@"  SELECT  DBPath ,
                                                    dbfilename FROM dbo.hz_wg_img_pass WHERE billid = '{0}' {1}
                                                    ", SqlText(BillId), CommonClass.PublicValue.Alluser);
            // The check runs before the delete is sent, so it sees rows of every typeid, including
            // those about to be removed; only the row count is used, not the selected columns.
            DataTable dt = SQLHelper.Query(WSqlDebug.GetCommandText(String.Format("{0}Option_NewAuthority;", SQLHelper.erpsys), DBName), sqlcode).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Both DELETE statements go to the database as one batch in a single call.
                DelSql += " DELETE FROM dbo.hz_wg_img WHERE billid = '" + SqlText(BillId) + "' " + CommonClass.PublicValue.Alluser;
            }

            // The result depends only on whether the batch reports a positive affected-row count.
            return (SQLHelper.ExcuteNonquery(WSqlDebug.GetCommandText(String.Format(SQLHelper.erpsys + "Option_NewAuthority;"), DBName), DelSql) > 0 ? true : false);

        }
        #endregion

        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            string SQLStr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // Matches virtualname anywhere in UserCode or UserName, with quotes doubled first.
                SQLStr = string.Format(@"  and (c.UserCode like '%{0}%' or c.UserName like '%{0}%') {1}", SqlText(virtualname), CommonClass.PublicValue.Alluser);
            }
            else
            {
                SQLStr = CommonClass.PublicValue.Alluser;
            }
            // Joins registrations to their database entries and to Base_UserInfo on UserId, newest
            // RegisterTime first; CommonClass.PublicValue.Alluser is appended here again after the
            // SQLStr fragment.
            string SQLstr = string.Format(@"SELECT a.Id,a.UserId,a.UserName,a.DbId,b.addressurl,b.DbName,a.RegisterTime,a.PrjVersion FROM                                        Ord_RegisterToServer as a INNER JOIN ordsp_erpwebedition as b on a.DbId = b.id                                         , Base_UserInfo as c where  a.UserId = c.Id {0} {1} order by  a.RegisterTime desc ", SQLStr, CommonClass.PublicValue.Alluser);
            DataTable dtn = SQLHelper.Query(WSqlDebug.GetCommandText(String.Format("{0}Option_NewAuthority;", SQLHelper.erpsys), DbName), SQLstr).Tables[0];
            return dtn;
        }

    }
}

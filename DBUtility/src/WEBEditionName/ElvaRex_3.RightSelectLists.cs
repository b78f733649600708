/*
 * Supplies paged, filtered rows for four selection lists, reading ptype, btype, ktype and atype
 * records from the database named by DBName. Each method builds an extra WHERE fragment from the
 * search text and Aa191Matae, then opens a DbContext. When IssubAid is set, it either returns an
 * empty table or limits rows to categories linked to EntryID through the Ancestor table. It then
 * runs a count query into Total, followed by a page query ordered by Code that uses the same
 * filter and parameters. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 万能选择框 V3.0 - Essential6.98.3，數據接口。
    /// ERPV3.0的万能选择框数据接口。
    /// </summary>
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        #region 产品分类选择框接口。

        ///<summary>
        ///产品分类选择框接口。
        ///</summary>
        public DataTable GetPtypeSelectList_Right(Model.Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // whereStr is appended after the fixed Status and Deleted conditions, so every
            // fragment added to it begins with " and ".
            string whereStr = "";
            // With no search text, only the FullContent pattern filters rows. With text, a row
            // passes if its FullContent, Code or Name matches.
            if (string.IsNullOrEmpty(data.FullContent))
            {
                whereStr += " and  ptype.FullContent like @fullContent?String ";
            }
            else
            {
                whereStr += " and (ptype.FullContent like @fullContent?String or ptype.Code like @like?String or ptype.Name like @like?String) ";
            }

            //權限，
            using (DbContext cn = DbOpt.WEB(DBName))
            {
                // fullContent is Aa191Matae as given, or "%" when it is empty, which matches any
                // FullContent. like wraps the search text in wildcards, so "abc" becomes "%abc%".
                // Id feeds the Ancestor subquery.
                object param = new { fullContent = !string.IsNullOrEmpty(data.Aa191Matae) ? data.Aa191Matae : @"%", like = @"%" + data.FullContent + @"%", Id = data.EntryID };
                // This check has to come before the count and page queries are formatted, because
                // it may append to whereStr.
                if (data.IssubAid.GetValueOrDefault())
                {
                    //查询生意夥伴（專員）其中其中一個是不是系统生意夥伴副档，
                    var isGroup = cn.ExecuteSingle<int>(@"SELECT COUNT(Id) FROM dbo.Ancestor WHERE AncestorId ='75d0fd9c-216a-11e3-9cfc-90e6ba0f7357'
                                                            AND BillType='_resBusinessPartner' AND AType=99", param);
                    // If any Ancestor row matches the fixed AncestorId, BillType and AType, the
                    // list is empty.
                    if (isGroup > 0)
                    {
                        // Returning here skips both queries, so Total keeps whatever value the
                        // caller passed in by ref.
                        return new DataTable();
                    }
                    else
                    {
                        // Keeps only ptype rows whose Id is a CategoryId linked to EntryID in
                        // Ancestor under BillType 'PtypeInformation'.
                        whereStr += " and ptype.Id in (select CategoryId from Ancestor where AncestorId=@Id AND BillType='PtypeInformation') ";
                    }
                }

                string cmd = string.Format(@"  select count(*) from ptype
                                                left join unitgroup on ptype.UnitGroupId=unitgroup.Id
                                                where (ptype.Status=0 or ptype.Status=1) and ptype.Deleted=0 {0}", whereStr);
                // Total uses the same whereStr and param as the page query, so it gives the full
                // filtered size rather than the page size.
                Total = cn.ExecuteSingle<int>(cmd, param);
                // Page is 1-based: with Page 3 and Rows 20 the offset is 40, and rows 41 to 60 by
                // Code are returned. Ordering by Code keeps pages consistent between calls.
                string sql = string.Format(@"  select * from ptype
                                                left join unitgroup on ptype.UnitGroupId=unitgroup.Id
                                                where (ptype.Status=0 or ptype.Status=1) and ptype.Deleted=0 {0}
                                                order by ptype.Code offset {2} rows fetch next {1} rows only",
                                                  whereStr, data.Rows, (data.Page - 1) * data.Rows);
                return cn.ExecuteReader(sql, param);
            }
        }
        #endregion

        #region 往来单位选择框
        /// <summary>
        /// Same flow as the ptype list, but against btype joined to btypepricingmethod, with
        /// Ancestor links under BillType 'BtypeInformation'.
        /// </summary>
        public DataTable GetBtypeSelectList_Right(Model.Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            string whereStr = "";
            // An empty search filters by the FullContent pattern alone. Otherwise FullContent,
            // Code or Name may match.
            if (string.IsNullOrEmpty(data.FullContent))
            {
                whereStr += " and  btype.FullContent like @fullContent?String ";
            }
            else
            {
                whereStr += " and (btype.FullContent like @fullContent?String or btype.Code like @like?String or btype.Name like @like?String) ";
            }
            //權限，
            using (DbContext cn = DbOpt.WEB(DBName))
            {
                // An empty Aa191Matae falls back to "%". The search text becomes "%text%" for the
                // Code and Name matches.
                object param = new { fullContent = !string.IsNullOrEmpty(data.Aa191Matae) ? data.Aa191Matae : @"%", like = @"%" + data.FullContent + @"%", Id = data.EntryID };
                if (data.IssubAid.GetValueOrDefault())
                {
                    //查询生意夥伴（專員）其中其中一個是不是系统生意夥伴副档，
                    var isGroup = cn.ExecuteSingle<int>(@"SELECT COUNT(Id) FROM dbo.Ancestor WHERE AncestorId ='75d0fd9c-216a-11e3-9cfc-90e6ba0f7357'
                                                            AND BillType='_resBusinessPartner' AND AType=99", param);
                    // A match on the fixed Ancestor row gives an empty table and leaves Total
                    // untouched.
                    if (isGroup > 0)
                    {
                        return new DataTable();
                    }
                    else
                    {
                        // Limits btype rows to categories linked to EntryID under BillType
                        // 'BtypeInformation'.
                        whereStr += " and btype.Id in (select CategoryId from Ancestor where AncestorId=@Id AND BillType='BtypeInformation') ";
                    }
                }

                string cmd = string.Format(@"  select count(*) from btype
                                                left join btypepricingmethod on btypepricingmethod.Id=btype.BtypePricingMethodId
                                                where (btype.Status=0 or btype.Status=1) and btype.Deleted=0 {0}", whereStr);
                // Counted before paging, using the identical filter.
                Total = cn.ExecuteSingle<int>(cmd, param);
                // The offset is (Page - 1) * Rows; for example, Page 1 with Rows 10 returns the
                // first ten btype rows by Code.
                string sql = string.Format(@"  select * from btype
                                                left join btypepricingmethod on btypepricingmethod.Id=btype.BtypePricingMethodId
                                                where (btype.Status=0 or btype.Status=1) and btype.Deleted=0 {0}
                                                order by btype.Code offset {2} rows fetch next {1} rows only",
                                                    whereStr, data.Rows, (data.Page - 1) * data.Rows);
                return cn.ExecuteReader(sql, param);
            }
        }
        #endregion

        #region 自定义类别选择框
        /// <summary>
        /// Same flow as the ptype list, but against ktype joined to ktypetypeerect, with Ancestor
        /// links under BillType 'KtypeInformation'.
        /// </summary>
        public DataTable GetKtypeSelectList_Right(Model.Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            string whereStr = "";
            if (string.IsNullOrEmpty(data.FullContent))
            {
                whereStr += " and  ktype.FullContent like @fullContent?String ";
            }
            else
            {
                whereStr += " and (ktype.FullContent like @fullContent?String or ktype.Code like @like?String or ktype.Name like @like?String) ";
            }
            //權限，
            using (DbContext cn = DbOpt.WEB(DBName))
            {
                // Same parameter rules as the other lists: "%" stands in for an empty Aa191Matae,
                // and the search text is wrapped in wildcards.
                object param = new { fullContent = !string.IsNullOrEmpty(data.Aa191Matae) ? data.Aa191Matae : @"%", like = @"%" + data.FullContent + @"%", Id = data.EntryID };
                if (data.IssubAid.GetValueOrDefault())
                {
                    //查询生意夥伴（專員）其中其中一個是不是系统生意夥伴副档，
                    var isGroup = cn.ExecuteSingle<int>(@"SELECT COUNT(Id) FROM dbo.Ancestor WHERE AncestorId ='75d0fd9c-216a-11e3-9cfc-90e6ba0f7357'
                                                            AND BillType='_resBusinessPartner' AND AType=99", param);
                    // Returning the empty table here skips the count, so Total is not set.
                    if (isGroup > 0)
                    {
                        return new DataTable();
                    }
                    else
                    {
                        // Limits ktype rows to categories linked to EntryID under BillType
                        // 'KtypeInformation'.
                        whereStr += " and ktype.Id in (select CategoryId from Ancestor where AncestorId=@Id AND BillType='KtypeInformation') ";
                    }
                }

                string cmd = string.Format(@"  select count(*) from ktype
                                                left join ktypetypeerect on ktypetypeerect.Id=ktype.TypeErectId
                                                where (ktype.Status=0 or ktype.Status=1) and ktype.Deleted=0 {0}", whereStr);
                // Total reflects every filtered ktype row, not just the returned page.
                Total = cn.ExecuteSingle<int>(cmd, param);
                string sql = string.Format(@"  select * from ktype
                                                left join ktypetypeerect on ktypetypeerect.Id=ktype.TypeErectId
                                                where (ktype.Status=0 or ktype.Status=1) and ktype.Deleted=0 {0}
                                                order by ktype.Code offset {2} rows fetch next {1} rows only",
                                                    whereStr, data.Rows, (data.Page - 1) * data.Rows);
                return cn.ExecuteReader(sql, param);
            }
        }
        #endregion

        #region 会计科目选择框接口。

        ///<summary>
        ///会计科目选择框接口。
        ///</summary>
        public DataTable GetAtypeSelectList_Right(Model.Web_Query.GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            // Unlike the other lists, atype adds extra fixed conditions that depend on Aa191Matae.
            string whereStr = "";
            if (string.IsNullOrEmpty(data.FullContent))
            {
                whereStr += " and  atype.FullContent like @fullContent?String ";
            }
            else
            {
                whereStr += " and (atype.FullContent like @fullContent?String or atype.Code like @like?String or atype.Name like @like?String) ";
                // These four Aa191Matae values each add a fixed AtypeMl and ATypeId condition, but
                // only when search text is present. Any other value adds nothing here.
                if (string.Equals(data.Aa191Matae, "银行"))
                {
                    whereStr += " and atype.AtypeMl=0 and atype.ATypeId=1463970509807840 ";
                }
                else if (string.Equals(data.Aa191Matae, "费用"))
                {
                    whereStr += " and atype.AtypeMl=0 and atype.ATypeId=1481623036446788 ";
                }
                else if (string.Equals(data.Aa191Matae, "应收账款"))
                {
                    whereStr += " and atype.AtypeMl=0 and atype.ATypeId=1463979782491634 ";
                }
                else if (string.Equals(data.Aa191Matae, "应付账款"))
                {
                    whereStr += " and atype.AtypeMl=0 and atype.ATypeId=1463972639907404 ";
                }
            }

            using (DbContext cn = DbOpt.WEB(DBName))
            {
                // Aa191Matae is bound to fullContent here too, so a value such as "银行" also
                // becomes the FullContent LIKE pattern.
                object param = new { fullContent = !string.IsNullOrEmpty(data.Aa191Matae) ? data.Aa191Matae : @"%", like = @"%" + data.FullContent + @"%", Id = data.EntryID };
                // This check uses a different fixed AncestorId and BillType 'BtypeInformation',
                // and the link below uses BillType 'AtypePrefs'.
                if (data.IssubAid.GetValueOrDefault())
                {
                    //查询生意夥伴（專員）其中其中一個是不是系统生意夥伴副档，
                    var isGroup = cn.ExecuteSingle<int>(@"SELECT COUNT(Id) FROM dbo.Ancestor WHERE AncestorId ='ba777426-50a8-4a75-b15c-fa645d05c107'
                                                            AND BillType='BtypeInformation' AND AType=99", param);
                    if (isGroup > 0)
                    {
                        return new DataTable();
                    }
                    else
                    {
                        // Limits atype rows to categories linked to EntryID under BillType
                        // 'AtypePrefs'.
                        whereStr += " and atype.id in (select categoryid from ancestor where ancestorid=@Id AND BillType='AtypePrefs')";
                    }
                }

                // Rows with Deleted 0 or 1 are kept. Ids returned by dbo.GetAtypeDS(0,@Id) are
                // left out of both the count and the page.
                string cmd = string.Format(@"  select count(*) from atype
                                                where (Deleted=0 or Deleted=1) and atype.Id not in (SELECT Id FROM dbo.GetAtypeDS(0,@Id)) {0}", whereStr);
                Total = cn.ExecuteSingle<int>(cmd, param);
                // Only a fixed set of columns is returned. CcId22 comes back as Cuj, with NULL
                // turned into 0.
                string sql = string.Format(@"  select atype.Id,Code,Deleted,FullName,Level,Name,Status,ISNULL(atype.CcId22,0) as Cuj from atype
                                                where (Deleted=0 or Deleted=1) and atype.Id not in (SELECT Id FROM dbo.GetAtypeDS(0,@Id)) {0}
                                                order by atype.Code offset {2} rows fetch next {1} rows only",
                                                        whereStr, data.Rows, (data.Page - 1) * data.Rows);
                // The page query repeats the count's filter, so the page always falls inside
                // Total.
                return cn.ExecuteReader(sql, param);
            }
        }
        #endregion
    }
}

/*
 * Sets up and reads the promotion price-mode and price-tier structures for a promotion bill, and
 * inserts its promotion goods. Each Create method runs a scalar check and, unless the result
 * matches a marker string, executes one batch built from resource fragments. The Get methods call
 * their Create method first, then escape the bill, type and user values, read a count, and return
 * one page of rows. InsertIntoPromo runs five preparation calls before it builds and executes its
 * insert batch.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.IO;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
         #region 促销价格模式的设置

        /// <summary>
        /// 创建促销价格模式
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {
            // The check result is compared as a string, so the create batch runs only when the
            // scalar's text differs from the marker.
            string str = ResourceStrings.GetString(785718);
            string result = SqlHelper.ExecuteScalar(DtHelper.GetWebSQLHelper(DBName), str).ToString();
            // The early return skips the batch; the returned value comes from IntConstants, not
            // from any query.
            if (result == ResourceStrings.GetString(22588))
                return IntConstants.Get(65472) != 0;

            // Apart from the first fragment, these are the same fragments CreatePromoPtype_List
            // appends, in the same order.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(ResourceStrings.GetString(785858));
            strSql.Append(ResourceStrings.GetString(770760));
            strSql.Append(ResourceStrings.GetString(770847));
            strSql.Append(ResourceStrings.GetString(785943));
            strSql.Append(ResourceStrings.GetString(786024));
            strSql.Append(ResourceStrings.GetString(786107));
            strSql.Append(ResourceStrings.GetString(786194));
            strSql.Append(ResourceStrings.GetString(786279));
            strSql.Append(ResourceStrings.GetString(786366));
            strSql.Append(ResourceStrings.GetString(786453));
            strSql.Append(ResourceStrings.GetString(786534));
            strSql.Append(ResourceStrings.GetString(786611));
            strSql.Append(ResourceStrings.GetString(771199));
            strSql.Append(ResourceStrings.GetString(771294));
            strSql.Append(ResourceStrings.GetString(771444));
            // The affected-row count in i is not used; the return value does not depend on it.
            int i = SqlHelper.ExecuteSql(DtHelper.GetWebSQLHelper(DBName), strSql.ToString());
            return IntConstants.Get(65476) != 0;
        }
        /// <summary>
        /// 得到促销价格模式的信息
        /// </summary>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            // This runs first so the price-mode structure exists before the count and page queries
            // read it.
            bool bolPromoPType = CreatePromoPtype(DBName);

            if (!string.IsNullOrEmpty(btypeid))
            {
                // This call gets billNid, BillType and TypeUseruuID before they are escaped below,
                // and its result is discarded.
                bool bolBoolPtomoPtype = this.BoolPtomoPtype(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            // Escaping happens after the optional call, and the escaped values feed both the count
            // query and the page query.
            billNid = EscapeSqlText(billNid);
            BillType = EscapeSqlText(BillType);
            TypeUseruuID = EscapeSqlText(TypeUseruuID);

            // The page query's first two placeholders are row bounds: with page 20 and pagesize 10
            // they become 21 and 30, so page works as a row offset, not a page number.
            string strSql = ResourceStrings.GetString(788742);
            string strSql_1 = string.Format(ResourceStrings.GetString(789988), billNid, BillType, TypeUseruuID);
            // The (int) cast unboxes, so the scalar must be a boxed Int32; any other numeric type
            // throws InvalidCastException.
            count = (int)SqlHelper.ExecuteScalar(DtHelper.GetWebSQLHelper(DBName), strSql_1);
            return SqlHelper.Query(DtHelper.GetWebSQLHelper(DBName), string.Format(strSql, new object[]
			{
				page + 1,
				page + pagesize,
				billNid,
				BillType,
				TypeUseruuID
			})).Tables[0];
        }

        #endregion 促销价格模式的设置

        #region 促销价格的分层设置

        /// <summary>
        /// 创建促销价格的分层模式
        /// </summary>
        public bool CreatePromoEtype(string DBName)
        {
            string str = ResourceStrings.GetString(790582);
            string result = SqlHelper.ExecuteScalar(DtHelper.GetWebSQLHelper(DBName), str).ToString();

            // This uses the same marker as CreatePromoPtype, so both checks read an existing
            // structure the same way.
            if (result == ResourceStrings.GetString(22588))
                return IntConstants.Get(65596) != 0;

            // This batch shares the 770760 and 770847 fragments and the final three fragments with
            // the price-mode batch.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(ResourceStrings.GetString(790722));
            strSql.Append(ResourceStrings.GetString(770760));
            strSql.Append(ResourceStrings.GetString(770847));
            strSql.Append(ResourceStrings.GetString(782857));
            strSql.Append(ResourceStrings.GetString(771031));
            strSql.Append(ResourceStrings.GetString(790807));
            strSql.Append(ResourceStrings.GetString(790888));
            strSql.Append(ResourceStrings.GetString(771199));
            strSql.Append(ResourceStrings.GetString(771294));
            strSql.Append(ResourceStrings.GetString(771444));

            int i = SqlHelper.ExecuteSql(DtHelper.GetWebSQLHelper(DBName), strSql.ToString());
            return IntConstants.Get(65600) != 0;
        }

        /// <summary>
        /// 得到促销价格的分层的信息
        /// </summary>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            // The tier structure is created before reading, in the same order as GetPromoPtype.
            bool bolPromoEType = CreatePromoEtype(DBName);

            if (!string.IsNullOrEmpty(btypeid))
            {
                bool bolBoolEtomoEtype = this.BoolEtomoEtype(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            billNid = EscapeSqlText(billNid);
            BillType = EscapeSqlText(BillType);
            TypeUseruuID = EscapeSqlText(TypeUseruuID);

            string strSql = ResourceStrings.GetString(791554);
            string strSql_1 = string.Format(ResourceStrings.GetString(792526), billNid, BillType, TypeUseruuID);
            // The count and the page are separate queries over the same three escaped values, so
            // rows added between them can make count differ from the page contents.
            count = (int)SqlHelper.ExecuteScalar(DtHelper.GetWebSQLHelper(DBName), strSql_1);

            return SqlHelper.Query(DtHelper.GetWebSQLHelper(DBName), string.Format(strSql, new object[]
			{
				page + 1,
				page + pagesize,
				billNid,
				BillType,
				TypeUseruuID
			})).Tables[0];
        }

        #endregion 促销价格的分层设置

        #region 执行促销商品的设置

        /// <summary>
        /// 插入促销商品
        /// </summary>
        public override bool InsertIntoPromo(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            // All five preparation calls run before any insert and their results are discarded, so
            // none of them can stop the insert.
            bool bolMarkdown = this.Boolmarkdown(DBName);
            bool bolUntitledFW = this.BoolUntitledFW(DBName);

            bool bolRetailPtype = this.CreatePromoPtype(DBName);
            bool bolUntitled6 = this.CreatePromoEtype(DBName);
            bool bolUntitled7 = this.BoolPtomoLengthClass(DBName);
            // Because escaping happens before formatting, the billType comparison below is made
            // against the escaped value.
            billNumberID = EscapeSqlText(billNumberID);
            billType = EscapeSqlText(billType);
            TypeUseruuID = EscapeSqlText(TypeUseruuID);

            // Each statement gets the same four arguments, but DateTime.Now is read once per
            // statement, so the timestamps can differ if the clock advances between them.
            string strSql = string.Format(ResourceStrings.GetString(793128), new object[]
			{
				billNumberID,
				TypeUseruuID,
				DateTime.Now.ToString(ResourceStrings.GetString(115449)),
				billType
			});
            strSql = strSql + string.Format(ResourceStrings.GetString(793914), new object[]
			{
				billNumberID,
				TypeUseruuID,
				DateTime.Now.ToString(ResourceStrings.GetString(115449)),
				billType
			});
            strSql = strSql + string.Format(ResourceStrings.GetString(794702), new object[]
			{
				billNumberID,
				TypeUseruuID,
				DateTime.Now.ToString(ResourceStrings.GetString(115449)),
				billType
			});
            strSql = strSql + string.Format(ResourceStrings.GetString(795554), new object[]
			{
				billNumberID,
				TypeUseruuID,
				DateTime.Now.ToString(ResourceStrings.GetString(115449)),
				billType
			});

            // Only this bill type adds a fifth statement; every other type gets four.
            if (billType == ResourceStrings.GetString(796524))
            {
                strSql = strSql + string.Format(ResourceStrings.GetString(796537), new object[]
				{
					billNumberID,
					TypeUseruuID,
					DateTime.Now.ToString(ResourceStrings.GetString(115449)),
					billType
				});
            }

            // All statements go in one ExecuteSql call, and success means its returned count is
            // above zero.
            return SqlHelper.ExecuteSql(DtHelper.GetWebSQLHelper(DBName), strSql) > 0;
        }

        /// <summary>
        /// 判断促销中是否有信息
        /// </summary>
        public override bool BoolPtomoPtype(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            // The three values are escaped inline here rather than being reassigned first.
            string strSql = string.Format(ResourceStrings.GetString(797527), EscapeSqlText(billNumberId), EscapeSqlText(billType), EscapeSqlText(TypeUseruuID));

            // Convert.ToInt32 turns a null scalar into 0, which gives false; a DBNull result
            // throws.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(DtHelper.GetWebSQLHelper(DBName), strSql)) > 0;
        }
        #endregion 执行促销商品的设置
    }
}

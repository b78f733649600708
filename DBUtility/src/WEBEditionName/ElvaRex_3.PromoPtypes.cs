/*
 * Creates and reads two promotion tables on the web database named by DBName, and writes promotion
 * rows in one batch. The Create methods run a check query and return early when its formatted
 * result equals a fixed resource string; otherwise they join a series of DDL fragments and execute
 * them. The Get methods call their Create method first, may pass the member id on to a check call,
 * then escape the bill id, bill type and type uuid and format them into a paged query and a count
 * query. InsertIntoPromo makes sure several tables exist, then joins four or five formatted
 * statements that share the same values and runs them as one batch. All SQL text comes from
 * StringResources and is filled in with string.Format, so string values are escaped before they
 * are formatted in.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using Holders;

namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : DBUtility.WEBEditionName.BaseWEBEditionName
    {
        /// <summary>
        /// 创建促销模式销售信息表
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public bool CreatePromoPtype(string DBName) 
        {
            StringBuilder sqlSelectCol = new StringBuilder();
            // Existence check: the scalar result is formatted to text and compared with a resource
            // string, so calling this on every request only runs the DDL when that comparison
            // fails.
            string strCheck = StringResources.GetString(785718);
            string strResult = ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(DBName).GetSingle(strCheck));
            if (strResult == StringResources.GetString(22588))
            {
                // The result is just whether an integer constant is nonzero; the callers in this
                // file ignore it.
                return IntConstants.Get(169280) != 0;
            }
            sqlSelectCol = new StringBuilder();
            // The fragments are appended with no separator, so each resource must carry its own
            // spacing and statement ends. Fragments 770760, 770847, 771199, 771294 and 771444 are
            // also used by CreatePromoEtype, so editing one changes both tables' DDL.
            sqlSelectCol.Append(StringResources.GetString(785858));
            sqlSelectCol.Append(StringResources.GetString(770760));
            sqlSelectCol.Append(StringResources.GetString(770847));
            sqlSelectCol.Append(StringResources.GetString(785943));
            sqlSelectCol.Append(StringResources.GetString(786024));
            sqlSelectCol.Append(StringResources.GetString(786107));
            sqlSelectCol.Append(StringResources.GetString(786194));
            sqlSelectCol.Append(StringResources.GetString(786279));
            sqlSelectCol.Append(StringResources.GetString(786366));
            sqlSelectCol.Append(StringResources.GetString(786453));
            sqlSelectCol.Append(StringResources.GetString(786534));
            sqlSelectCol.Append(StringResources.GetString(2548702));
            sqlSelectCol.Append(StringResources.GetString(771199));
            sqlSelectCol.Append(StringResources.GetString(771294));
            sqlSelectCol.Append(StringResources.GetString(771444));
            // The affected-row count returned by ExecuteSql is discarded; success is reported by
            // the constant below, not by this call.
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sqlSelectCol));//建表
            return IntConstants.Get(169284) != 0;
        }

        /// <summary>
        /// 获取促销模式销售信息表 数据源
        /// </summary>
        /// <param name="btypeid">会员ID</param>
        /// <param name="billNid">单据ID</param>
        /// <param name="pagesize">页显示行数</param>
        /// <param name="page">页</param>
        /// <param name="count">总行数引用参数</param>
        /// <param name="DBName">数据库名称 默认传空为当前数据库</param>
        /// <param name="BillType"></param>
        /// <param name="TypeUseruuID"></param>
        /// <returns></returns>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            // Runs before any query so the paged select and the count below never target a missing
            // table.
            CreatePromoPtype(DBName);
            // The branch depends on whether btypeid is null or empty (mapped to 1 or 0) compared
            // with an integer constant; the member id goes to the check call unescaped.
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(169364))
            {
                this.BoolPtomoPtype(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            // Escaping is applied here, after the check call, so only the paged query and the
            // count query get the escaped copies.
            billNid = EscapeSqlText(billNid);
            BillType = EscapeSqlText(BillType);
            TypeUseruuID = EscapeSqlText(TypeUseruuID);
            string strSql = StringResources.GetString(788742);
            //where条件参数
            object[] objValue = new object[IntConstants.Get(169372)];
            // Both row bounds are built from page, not page*pagesize, so page works as a row
            // offset: with page 20 and pagesize 10 the upper bound is 30.
            objValue[IntConstants.Get(169376)] = page + IntConstants.Get(169380);  //记录起始id
            objValue[IntConstants.Get(169384)] = page + pagesize;               //记录数量
            objValue[IntConstants.Get(169388)] = billNid;                       //父单据ID
            objValue[IntConstants.Get(169392)] = BillType;                       //BillType 判断单据类型
            objValue[IntConstants.Get(169396)] = TypeUseruuID;                   //typeUseruuID发型类型UUID
            // The placeholders in the resource query must match the indices chosen for objValue,
            // or string.Format throws FormatException or puts values in the wrong place.
            string stP = string.Format(strSql, objValue);//替换条件参数
            string strC = string.Format(StringResources.GetString(789988), billNid, BillType, TypeUseruuID);
            // The unboxing cast needs the scalar to be a boxed Int32; a null result or another
            // numeric type throws instead of giving zero.
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(strC);//返回总行数
            // Returns one table from the DataSet, selected by an integer constant index.
            return DtHelper.GetWebSQLHelper(DBName).Query(stP).Tables[IntConstants.Get(169400)];//返回查询结果集
        }

        /// <summary>
        /// 创建促销模式销售信息表
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder sqlSelectCol = new StringBuilder();
            // Same check-then-create pattern as CreatePromoPtype, with its own check query and its
            // own first and middle DDL fragments.
            string strCheck = StringResources.GetString(790582);
            string strResult = ObjectTextFormatter.Format(DtHelper.GetWebSQLHelper(DBName).GetSingle(strCheck));
            if (strResult == StringResources.GetString(22588))
            {
                return IntConstants.Get(169404) != 0;
            }
            sqlSelectCol = new StringBuilder();
            sqlSelectCol.Append(StringResources.GetString(790722));
            sqlSelectCol.Append(StringResources.GetString(770760));
            sqlSelectCol.Append(StringResources.GetString(770847));
            sqlSelectCol.Append(StringResources.GetString(782857));
            sqlSelectCol.Append(StringResources.GetString(771031));
            sqlSelectCol.Append(StringResources.GetString(790807));
            sqlSelectCol.Append(StringResources.GetString(2551554));
            sqlSelectCol.Append(StringResources.GetString(771199));
            sqlSelectCol.Append(StringResources.GetString(771294));
            sqlSelectCol.Append(StringResources.GetString(771444));
            DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sqlSelectCol));//建表
            return IntConstants.Get(169408) != 0;
        }

        /// <summary>
        /// 获取促销模式销售信息表 数据源
        /// </summary>
        /// <param name="btypeid">会员ID</param>
        /// <param name="billNid">单据ID</param>
        /// <param name="pagesize">页显示行数</param>
        /// <param name="page">页</param>
        /// <param name="count">总行数</param>
        /// <param name="DBName">数据库名称 默认传空为当前数据库</param>
        /// <param name="BillType"></param>
        /// <param name="TypeUseruuID">促销类型uuid</param>
        /// <returns></returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            // Mirrors GetPromoPtype step for step; only the check call and the resource query ids
            // differ.
            CreatePromoEtype(DBName);
            if ((string.IsNullOrEmpty(btypeid) ? 1 : 0) == IntConstants.Get(169480))
            {
                this.BoolEtomoEtype(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }
            billNid = EscapeSqlText(billNid);
            BillType = EscapeSqlText(BillType);
            TypeUseruuID = EscapeSqlText(TypeUseruuID);
            string strSql = StringResources.GetString(2552219);
            //where条件参数
            object[] objValue = new object[IntConstants.Get(169484)];
            // Same offset-style bounds as in GetPromoPtype: page plus a constant for the start,
            // page plus pagesize for the end.
            objValue[IntConstants.Get(169488)] = page + IntConstants.Get(169492);  //记录起始id
            objValue[IntConstants.Get(169496)] = page + pagesize;               //记录数量
            objValue[IntConstants.Get(169500)] = billNid;                       //父单据ID
            objValue[IntConstants.Get(169504)] = BillType;                       //BillType 判断单据类型
            objValue[IntConstants.Get(169508)] = TypeUseruuID;                   //typeUseruuID发型类型UUID
            string stP = string.Format(strSql, objValue);//替换条件参数
            string strC = string.Format(StringResources.GetString(2553193), billNid, BillType, TypeUseruuID);
            // Same unboxing rule: the count query must return an Int32 value.
            count = (int)DtHelper.GetWebSQLHelper(DBName).GetSingle(strC);//返回总行数
            return DtHelper.GetWebSQLHelper(DBName).Query(stP).Tables[IntConstants.Get(169512)];//返回查询结果集
        }

        /// <summary>
        /// 插入数据到promo促销商品表和寄售结算表 
        /// </summary>
        /// <param name="billNumberID">单据唯一标识</param>
        /// <param name="DBName">数据库名称</param>
        /// <param name="billType">单据类型</param>
        /// <param name="TypeUseruuID">促销类型uuid</param>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName, string billType, string TypeUseruuID)
        {
            // All five ensure-calls run before anything is built, so every statement in the batch
            // targets tables that exist.
            this.Boolmarkdown(DBName);
            this.BoolUntitledFW(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            this.BoolPtomoLengthClass(DBName);
            billNumberID = EscapeSqlText(billNumberID);
            billType = EscapeSqlText(billType);
            TypeUseruuID = EscapeSqlText(TypeUseruuID);
            // Each parameter array below reads DateTime.Now again, so timestamps within one batch
            // can differ by the time the formatting takes; all use the same resource format
            // string.
            DateTime dtNow;
            string strSQL = StringResources.GetString(2553791);
            object[] objValue = new object[IntConstants.Get(169516)];
            objValue[IntConstants.Get(169520)] = billNumberID;
            objValue[IntConstants.Get(169524)] = TypeUseruuID;
            dtNow = DateTime.Now;
            objValue[IntConstants.Get(169528)] = dtNow.ToString(StringResources.GetString(115449)); //系统时间
            objValue[IntConstants.Get(169532)] = billType;
            // The first statement is formatted on its own; later statements are appended to it, so
            // one ExecuteSql call runs them all.
            strSQL = string.Format(strSQL, objValue);

            object[] objValue1 = new object[IntConstants.Get(169536)];
            objValue1[IntConstants.Get(169540)] = billNumberID;
            objValue1[IntConstants.Get(169544)] = TypeUseruuID;
            dtNow = DateTime.Now;
            objValue1[IntConstants.Get(169548)] = dtNow.ToString(StringResources.GetString(115449)); //系统时间
            objValue1[IntConstants.Get(169552)] = billType;
            // Statements are concatenated with no separator, so each resource statement must end
            // itself properly for the batch to parse.
            string strSQL1 = strSQL + string.Format(StringResources.GetString(793914), objValue1);

            object[] objValue2 = new object[IntConstants.Get(169556)];
            objValue2[IntConstants.Get(169560)] = billNumberID;
            objValue2[IntConstants.Get(169564)] = TypeUseruuID;
            dtNow = DateTime.Now;
            objValue2[IntConstants.Get(169568)] = dtNow.ToString(StringResources.GetString(115449)); //系统时间
            objValue2[IntConstants.Get(169572)] = billType;
            string strSQL2 = strSQL1 + string.Format(StringResources.GetString(2554579), objValue2);

            object[] objValue3 = new object[IntConstants.Get(169576)];
            objValue3[IntConstants.Get(169580)] = billNumberID;
            objValue3[IntConstants.Get(169584)] = TypeUseruuID;
            dtNow = DateTime.Now;
            objValue3[IntConstants.Get(169588)] = dtNow.ToString(StringResources.GetString(115449)); //系统时间
            objValue3[IntConstants.Get(169592)] = billType;
            string strSQL4 = strSQL2 + string.Format(StringResources.GetString(2555431), objValue3);

            // The extra statement is added only for one bill type; the comparison uses the escaped
            // value, so a billType containing a quote never matches.
            if (billType == StringResources.GetString(796524))//判断单据类型
            {
                object[] objValue4 = new object[IntConstants.Get(169596)];
                objValue4[IntConstants.Get(169600)] = billNumberID;
                objValue4[IntConstants.Get(169604)] = TypeUseruuID;
                dtNow = DateTime.Now;
                objValue4[IntConstants.Get(169608)] = dtNow.ToString(StringResources.GetString(115449)); //系统时间
                objValue4[IntConstants.Get(169612)] = billType;
                strSQL4 = strSQL4 + string.Format(StringResources.GetString(2556399), objValue4);
            }
            // Returns true when the batch's affected-row count is greater than an integer
            // constant; the whole batch runs in a single call.
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSQL4) > IntConstants.Get(169616);//判断操作是否成功执行
        }

        /// <summary>
        /// 判断promotype促销内容表是否创建过
        /// </summary>
        /// <param name="billNumberId">单据UUID</param>
        /// <param name="DBName">数据库名称</param>
        /// <param name="billType">单据类型</param>
        /// <param name="TypeUseruuID">促销类型uuid</param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName, string billType, string TypeUseruuID)
        {
            // All three values are escaped before they are formatted into the existence query.
            string strSQL = string.Format(StringResources.GetString(2557385), EscapeSqlText(billNumberId), EscapeSqlText(billType), EscapeSqlText(TypeUseruuID));
            // Convert.ToInt32 turns a null scalar into 0, so no matching row gives a count of 0,
            // which is then compared with a constant.
            return Convert.ToInt32(DtHelper.GetWebSQLHelper(DBName).GetSingle(strSQL)) > IntConstants.Get(169620);//判断查询语句是否有值
        }

        /// <summary>
        /// 把促销单基本条件数据生成到promotype促销内容表
        /// </summary>
        /// <param name="billNumberId">单据UUID</param>
        /// <param name="DBName">数据库名称</param>
        /// <param name="billType">单据类型</param>
        /// <param name="TypeuseruuID">促销类型uuid</param>
        /// <returns></returns>
        public int SavePromoPtype(string billNumberId, string DBName, string billType, string TypeuseruuID)
        {
            // Returns ExecuteSql's affected-row count directly, with no conversion to bool.
            string strSQL = string.Format(StringResources.GetString(2558139), EscapeSqlText(billNumberId), EscapeSqlText(billType), EscapeSqlText(TypeuseruuID));
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSQL);
        }
    }
}

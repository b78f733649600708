using Model;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0: BaseWEBEditionName
    {
        /// <summary>
        /// 获取促销规则
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="strDateLD"></param>
        /// <param name="endDateLD"></param>
        /// <param name="strDateCX"></param>
        /// <param name="endDateCX"></param>
        /// <param name="name"></param>
        public override DataTable GetPromoRule(string ptypeId, string btypeid, string strDateLD, string endDateLD, string strDateCX, string endDateCX, string name, int pageSize, int page, ref int counts,
            string DBName)
        {
            //查询类型
            string where = string.Empty;


            // Each fragment begins with " and " so it can be appended after "where 1=1". A null or
            // empty argument adds no filter.
            if (!string.IsNullOrEmpty(ptypeId))
            {
                where = where + " and PromoRuleClass = (select PromoRuleClass from PromoRuleClass where PrmoRuleClassTotal = '" + EscapeSql(ptypeId) + "')";
            }
            // Both the creation-time bounds and the validity-date bounds are inclusive, and each
            // bound can be given without the other.
            if (!string.IsNullOrEmpty(strDateLD))
            {
                where = where + " and CreatTime>='" + EscapeSql(strDateLD) + "'";
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                where = where + " and CreatTime<='" + EscapeSql(endDateLD) + "'";
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                where = where + " and ValidDate>='" + EscapeSql(strDateCX) + "'";
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                where = where + " and ValidDate<='" + EscapeSql(endDateCX) + "'";
            }
            if (!string.IsNullOrEmpty(name))
            {
                where = where + " and Name like '%" + EscapeSql(name) + "%'";
            }
            // Page numbers start at 1 and rows are numbered by PromoRule descending. With pageSize
            // 20 and page 3 the range is (3-1)*20+1 to 3*20, which is rows 41 to 60. Page 0 gives
            // -19 to 0 and returns no rows.
            string sql = string.Format(@"select * from (select row_number() over(order by a.PromoRule desc) as number, a.PromoRule,a.PromoRule_uni_id,a.CreatTime,a.ValidDate,a.BeActived,a.DownCondition,a.NotDown,a.NotPromoFlag,a.NotMemberFlag,a.Name as PromoName from PromoRule a where 1=1 {0})aaa where aaa.number between ({2}-1)*{1}+1 and {2}*{1}", where, pageSize, page);
            // The count reuses the same filter, so counts is the total over all pages, not the
            // size of the returned page.
            string str2 = string.Format(@"select count(*) from PromoRule where 1=1 {0}", where);
            // A count(*) query always yields exactly one row, so the scalar is never missing.
            counts = Convert.ToInt32(SqlHelper.ExecuteScalar(getSqlcoonecfkj(DBName), str2));
            return DataBase.GetTableFromSql(getSqlcoonecfkj(DBName), sql);
        }
        /// <summary>
        /// 获取单据类型信息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // top 1 limits the result to at most one row. An unknown Nid gives an empty table
            // rather than an error.
            string sql = string.Format(@"select top 1 * from icbilltype where Nid='{0}' order by Nid desc", EscapeSql(type));
            return DataBase.GetTableFromSql(getSqlcoonecfkj(DBName), sql);
        }
        /// <summary>
        /// 获取促销会员
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="DBName"></param>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            bool b = isflbuilder(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                bool state = G_btype(btypeid, billNid, DBName, BillType, TypeUseruuID);

            }
            string qSql = @"select * from (select row_number() over(order by aa.PromoBtype_uni_id desc) as number, * from (
select distinct a.BType,a.PromoBtype_uni_id,(select top 1 code from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as Code,
(select  case when btypekind=0 then '散客' when btypekind=2 then '供应商' else '客户' end   from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as btk,
(select top 1 Name from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as btypeName,
(select City from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as City,
(select  Province from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as Province,
(select  Area from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as Area,
(select  Street from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as Street
 from PromoBType as a left outer join BType as b on a.BType_uni_id=b.uni_id where 1!=1)aa)aaa where aaa.number between {0} and {1}";
            object[] aaa = { page + 1, page + pagesize, page, EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID) };
            string reSql = string.Format(qSql, aaa);
            string sql = string.Format(@"select count(distinct  BType) from PromoBType where 1!=1", EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID));
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(getSqlcoonecfkj(DBName), sql));
            return DataBase.GetTableFromSql(getSqlcoonecfkj(DBName), reSql);
        }
        /// <summary>
        /// 创建促销库存表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatPromoStock(string DBName)
        {
            StringBuilder builder = new StringBuilder();
            string sql = GetCreateSql;
            // xtype 'u' limits the check to user tables, so a view or other object named
            // PromoStock is not counted.
            string sqlcheck = string.Format(@"select count(*) from sysobjects where xtype='u' and name='PromoStock'");
            // The count is turned into text and compared with GetCreateSql. When they match, false
            // is returned and no statement runs.
            sql = SqlHelper.ExecuteScalar(getSqlcoonecfkj(DBName), sqlcheck).ToString();
            if (sql == GetCreateSql)
            {
                return false;
            }
            else
            {
                builder = new StringBuilder();
                builder.Append(
@"
 create TABLE [dbo].[PromoStock](
	[uni_id] [uniqueidentifier] not NULL,
	[Code] [nvarchar](50) NULL,
	[Nid] [int] IDENTITY(1,1) NOT NULL,
	[Kind] [int] NULL,
	[ShopType] [int] NULL,
	[Note] [nvarchar](500) NULL,
	[PromoRule_uni_id] [uniqueidentifier] NOT NULL,
	[MakeBillType] [int] NULL,
	[MakeBillUserID_uni_id] [uniqueidentifier] NULL,
	[MakeBillNumber] [int] NULL,
	[MakeBillUserName] [nvarchar](50) NULL,
	[MakeBillDate] [datetime] NULL,
	[EditBillType] [int] NULL,
	[EditBillUserID_uni_id] [uniqueidentifier] NULL,
	[EditBillNumber] [int] NULL,
	[EditBillUserName] [nvarchar](50) NULL,
	[EditBillDate] [datetime] NULL,
	[CreatedTime] [datetime] NULL,
	[State] [int] NULL,
	[UpDateControl] [nchar](10) NULL,
	[Number] [float] NULL,
	[Scale] [float] NULL,
	[Money] [float] NULL,
	[DiscountHouseCode] [nvarchar](32) NULL,
	[DiscountHouseNID] [int] NULL,
	[DiscountHouseUniId] [uniqueidentifier] NULL,
	[iDisabledIntegralExport] [tinyint] NULL,
	[iDisabledIntegralImport] [tinyint] NULL,
	[MakeBillBTtypeName] [nvarchar](50) NULL,
    CONSTRAINT PK_PromoStock_Nid PRIMARY KEY (Nid)
)");
                string sqlq = builder.ToString();
                // The DDL returns no row count that matters, so true follows whenever the
                // statement runs without an exception.
                int aw = SqlHelper.ExecuteNonQuery(getSqlcoonecfkj(DBName), sqlq);
                return true;
            }

        }
        /// <summary>
        ///  获取促销库存
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            bool state = isPromoStock(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                bool jw = G_Stock(btypeid, billNid, DBName, BillType, TypeUseruuID);
            }

            string qSql = @"select * from (select row_number() over(order by aa.PromoBtype_uni_id desc) as number, * from (
select distinct a.BType,a.PromoBtype_uni_id,(select top 1 code from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as Code,
(select  case when btypekind=0 then '散客' when btypekind=2 then '供应商' else '客户' end   from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as btk,
(select top 1 Name from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as btypeName,
(select City from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as City,
(select  Province from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as Province,
(select  Area from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as Area,
(select  Street from BType where Nid=(select Nid from BType where uni_id=a.BType_uni_id)) as Street
 from PromoBType as a left outer join BType as b on a.BType_uni_id=b.uni_id where 1!=1)aa)aaa where aaa.number between {0} and {1}";
            object[] aaa = { page + 1, page + pagesize, page, EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID) };
            string reSql = string.Format(qSql, aaa);
            string sql = string.Format(@"select count(distinct  BType) from PromoStock where 1!=1", EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID));
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(getSqlcoonecfkj(DBName), sql));
            DataTable dt = DataBase.GetTableFromSql(getSqlcoonecfkj(DBName), reSql);
            return dt;
        }
        /// <summary>
        /// 创建促销商品类型表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder builder = new StringBuilder();
            string sql = GetCreateSql;
            // Same existence check as for PromoStock, but against the PromoPtype user table.
            string sqlcheck = string.Format(@"select count(*) from sysobjects where xtype='u' and name='PromoPtype'");
            sql = SqlHelper.ExecuteScalar(getSqlcoonecfkj(DBName), sqlcheck).ToString();
            // A match with GetCreateSql returns false without touching the database further.
            if (sql == GetCreateSql)
            {
                return false;
            }
            else
            {
                builder = new StringBuilder();
                builder.Append(
@"
 create TABLE [dbo].[PromoPtype](
	[uni_id] [uniqueidentifier] not NULL,
	[Code] [nvarchar](50) NULL,
	[Nid] [int] IDENTITY(1,1) NOT NULL,
	[Kind] [int] NULL,
	[ShopType] [int] NULL,
	[Note] [nvarchar](500) NULL,
	[PromoRule_uni_id] [uniqueidentifier] NOT NULL,
	[MakeBillType] [int] NULL,
	[MakeBillUserID_uni_id] [uniqueidentifier] NULL,
	[MakeBillNumber] [int] NULL,
	[MakeBillUserName] [nvarchar](50) NULL,
	[MakeBillDate] [datetime] NULL,
	[EditBillType] [int] NULL,
	[EditBillUserID_uni_id] [uniqueidentifier] NULL,
	[EditBillNumber] [int] NULL,
	[EditBillUserName] [nvarchar](50) NULL,
	[EditBillDate] [datetime] NULL,
	[CreatedTime] [datetime] NULL,
	[State] [int] NULL,
	[UpDateControl] [nchar](10) NULL,
	[Number] [float] NULL,
	[Scale] [float] NULL,
	[Money] [float] NULL,
	[DiscountHouseCode] [nvarchar](32) NULL,
	[DiscountHouseNID] [int] NULL,
	[DiscountHouseUniId] [uniqueidentifier] NULL,
    iPtCodeProperty int null,--添加会员编码--实现修改货品类型
    PtCode_uni_id uniqueidentifier null,--添加会员编码id
    [Remarks] [nvarchar](50) NULL,--备用字段
    [RemarksNumber] [float] NULL,--备用数值
    [RemarksScale] [float] NULL,--备用比例
    [Kind_Category] [tinyint] NULL,--编号方式
    [WeekDay] [tinyint] NULL,--周几
    [DateKind] [tinyint] NULL,--时间类型
    [EndTime] [datetime] NULL,--起始日期
    [beginTime] [datetime] NULL,--结束日期
    CONSTRAINT PK_PromoPtype_Nid PRIMARY KEY (Nid))");
                string sqlq = builder.ToString();
                // As with PromoStock, reaching the return means the statement ran without an
                // exception.
                int aw = SqlHelper.ExecuteNonQuery(getSqlcoonecfkj(DBName), sqlq);
                return true;
            }
        }
        /// <summary>
        /// 获取促销商品类型
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string BillType, string TypeUseruuID)
        {
            bool b = isPromoPtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                bool state = G_PromoPtype(btypeid, billNid, DBName, BillType, TypeUseruuID);
                // If G_PromoPtype returns false, an empty DataTable with no columns comes back. In
                // that case no query runs and count keeps the caller's value.
                if (!state)
                {
                    return new DataTable();
                }
            }
            // The first half of the union covers entries whose PromoPtype_uni_id appears in
            // PromoRule and fills in the rule name and code. The second half covers the rest, with
            // empty strings in those two columns. union drops rows that are identical in both
            // halves.
            string qSql = @"select * from (select row_number() over(order by aa.PromoPtype_uni_id desc) as number, * from (
select * from (
select distinct a.PromoPtype_uni_id,a.PtCode_uni_id,a.PtCodeProperty,
(select top 1 Code from PtCode where uni_id=a.PtCode_uni_id) as Code,
(select top 1 Name from PtCode where uni_id=a.PtCode_uni_id) as pitName,b.Nid  ,b.Number,b.Scale,b.Money,b.Kind,b.ShopType,b.Note,b.MakeBillType,
b.MakeBillUserID_uni_id,b.MakeBillNumber,b.MakeBillUserName,b.MakeBillDate,b.EditBillType,b.EditBillUserID_uni_id,
b.EditBillNumber,b.EditBillUserName,b.EditBillDate,b.CreatedTime,b.State,b.UpDateControl,
b.DiscountHouseCode,b.DiscountHouseNID,b.DiscountHouseUniId,b.Remarks,b.RemarksNumber,b.RemarksScale,b.Kind_Category,b.WeekDay,b.DateKind,b.beginTime,b.EndTime,
(select top 1 name from PromoRule as c where c.PromoRule_uni_id=b.PromoRule_uni_id) as 促销名称,
(select top 1 code from PromoRule as c where c.PromoRule_uni_id=b.PromoRule_uni_id) as 促销编码
 from PromoPType as a left outer join PromoRule as b on a.PromoRule_uni_id=b.PromoRule_uni_id where  a.PromoPtype_uni_id in(select PromoPType_uni_id from PromoRule)
union
select distinct a.PromoPtype_uni_id,a.PtCode_uni_id,a.PtCodeProperty,
(select top 1 Code from PtCode where uni_id=a.PtCode_uni_id) as Code,
(select top 1 Name from PtCode where uni_id=a.PtCode_uni_id) as pitName ,b.Nid,b.Number,b.Scale,b.Money,b.Kind,b.ShopType,b.Note,b.MakeBillType,
b.MakeBillUserID_uni_id,b.MakeBillNumber,b.MakeBillUserName,b.MakeBillDate,b.EditBillType,b.EditBillUserID_uni_id,
b.EditBillNumber,b.EditBillUserName,b.EditBillDate,b.CreatedTime,b.State,b.UpDateControl,
b.DiscountHouseCode,b.DiscountHouseNID,b.DiscountHouseUniId,b.Remarks,b.RemarksNumber,b.RemarksScale,b.Kind_Category,b.WeekDay,b.DateKind,b.beginTime,b.EndTime,
'' as 促销名称,'' as 促销编码
 from PromoPType as a left outer join PromoRule as b on a.PromoRule_uni_id=b.PromoRule_uni_id where a.PromoPtype_uni_id not in(select PromoPType_uni_id from PromoRule))dd
 )aa)aaa where aaa.number between {0} and {1}";
            object[] aaa = { page + 1, page + pagesize, page, EscapeSql(billNid), EscapeSql(BillType), EscapeSql(TypeUseruuID) };
            string reSql = string.Format(qSql, aaa);
            string sql = @"select count(distinct  PromoPtype_uni_id) from PromoPtype";
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(getSqlcoonecfkj(DBName), sql));
            return DataBase.GetTableFromSql(getSqlcoonecfkj(DBName), reSql);
        }

#if false // repeat of IxreDex_12_0.UploadImagesByDate.cs (EscapeSql): the copy there is built
        /// <summary>
        /// Doubling each single quote lets the value sit inside a '...' SQL literal, so O'Brien is
        /// sent as O''Brien. A null input comes back as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
#endif

    }
}

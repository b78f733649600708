/*
 * Supplies base-data lists for goods units, barcodes, contact units, employees, stock locations,
 * departments, goods stock and VIP cards. Most are built by composing a SELECT text and passing it
 * to an erpa8p_* procedure in the database named DbName. In the contact, credit, employee, stock
 * and department lists, strWhere acts as a switch: "1" yields where 1=1 and any other value yields
 * where 1=0, so the caller gets every row or none. The barcode and VIP lists use strWhere as SQL
 * text instead. Results come back as a DataTable through OleDbHelper or a DbContext module client.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Common;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 获取商品属性的列表(包含对应的条码和单位成本)
        /// </summary>
        /// <param name="XiwaMaxNumber">溢棵值</param>
        public System.Data.DataTable GetPTypeUnitCYList(string DbName, string XiwaMaxNumber, int? index)
        {
            // strXiwaKCJE keeps its empty value and is the input that XiwaSql turns into
            // strIndexSql below.
            string strXiwa = string.Empty;
            string strXiwaSum = string.Empty;
            string strXiwaKCJE = string.Empty;
            string strXiwaKCSL = string.Empty;
            // XiwaMaxNumber must be non-null, and only "1" enables the Xiwa fragments (ToUpper has
            // no effect on that value). Otherwise strXiwa and strXiwaSum stay empty.
            if (XiwaMaxNumber.ToUpper() == "1")//开启溢棵
            {
                strXiwa = DbCommonFunc.XiwaSql(SqlWay.SelectCaseThenSql, XiwaMaxNumber, "Xiwa");
                strXiwaSum = DbCommonFunc.XiwaSql(SqlWay.SelectCaseThenSql, XiwaMaxNumber, "");
            }
            int intFin = 2;
            string XiwaCheckQty = string.Empty;
            string strIndexSql = string.Empty;
            // Both branches compute strIndexSql and strXiwaSum the same way; only XiwaCheckQty
            // differs between them.
            if (index.XNIsNaN())
            {
                XiwaCheckQty = string.Format("( SELECT {0} )", intFin);

                string[] XiwaCheckQty_swap = {
"( ",
"IsNull(CASE  WHEN ptyp.ChangeRate = 0",
"THEN 0 WHEN (ptyp.ChangeRate - (ptyp.ChangeRate/1))= 0",
"THEN ptyp.ChangeRate ELSE (ptyp.ChangeRate/1) END,0)* ",
intFin.ToString(),
" ) "};

                XiwaCheckQty = string.Concat(XiwaCheckQty_swap);

                strIndexSql = DbCommonFunc.XiwaSql(SqlWay.CommonSql, XiwaMaxNumber, strXiwaKCJE);

                strXiwaSum = DbCommonFunc.XiwaSql(SqlWay.CommonSql, XiwaMaxNumber, strXiwaSum);
            }
            else
            {
                XiwaCheckQty = " 1 ";
                strIndexSql = DbCommonFunc.XiwaSql(SqlWay.CommonSql, XiwaMaxNumber, strXiwaKCJE);
                strXiwaSum = DbCommonFunc.XiwaSql(SqlWay.CommonSql, XiwaMaxNumber, strXiwaSum);
            }
            // Two UNION branches read YHPQtyTempView joined to ptype and to the PTypePrice rows
            // with SType 2 in database DbName. The first branch yields a base-unit row with ptUnit
            // 0 and the view's Price, with ptTid 'P' + ptNumber + '_0'. The second branch yields a
            // row priced from PriceUS. Each {0} receives strIndexSql, and UNION drops rows that
            // both branches return identically.
            string strUserDefSQL =
                 "SELECT Xiwa,ptUnit,ptUnit_Name,ptUnit_Code,Price,0 ,ptTid {0} FROM" +
                 "( Select   " +
                DbCommonFunc.XiwaSql(SqlWay.CommonSql, XiwaMaxNumber, strXiwa) +
                " ,0 as ptUnit ,ptUnit_Name,IsNull(CalculationSystemValue,0) as CalculationSystemValue,ptUnit_Code ,Price,ptUnit   " +
                " ,'P' + convert(varchar(36), ptNumber) + '_' + convert(varchar(36), ptUnit) as ptTid {0} from(" +
                " SELECT p.ptNumber as ptNumber" +
                ",0 as ptUnit,p.ptUnit as ptUnit_Name" +
                " ,0 as ChangeRate" +
                " ,p.ptUnit_Code" +
                " ,0 StkQty,p.CheckQty as CheckQty,p.Price" +
                " FROM YHPQtyTempView p ) a " +
                " ,[" + DbName + "].dbo.PTypePrice PTypePrice ,ptype ptyp" +
                " where a.ptnumber=ptyp.ptnumber and a.ptNumber = PTypePrice.ptNumber and PTypePrice.SType =2 " +
                " ) a " +
                " left  join ptype ptyp on a.ptnumber=ptyp.ptnumber " +
                "    UNION " +
                " Select " +
                DbCommonFunc.XiwaSql(SqlWay.CommonSql, XiwaMaxNumber, strXiwa) +
                ",0 as ptUnit ,ptUnit as ptUnit_Name ,IsNull(CalculationSystemValue,0) as CalculationSystemValue,ptyp.ptUnit_Code ,PriceUS as Price,ptUnit" +
                " ,'P' + convert(varchar(36), ptNumber) + '_' + convert(varchar(36), ptUnit) as ptTid {0} from(" +
                " SELECT p.ptNumber as ptNumber" +
                ",ptyp.ptUnit as ptUnit" +
                " ,IsNull(p.CalculationSystemValue,0)/IsNull(ptyp.CalculationSystemValue,0) AS ChangeRate" +
                " ,ptyp.ptUnit_Code" +
                " ,p.StkQty,p.CheckQty as CheckQty,p.Price" +
                " FROM YHPQtyTempView p ) a " +
                " ,[" + DbName + "].dbo.PTypePrice PTypePrice ,ptype ptyp" +
                " where  a.ptnumber=ptyp.ptnumber and a.ptNumber = PTypePrice.ptNumber and PTypePrice.SType =2 " +
                " ) a " +
                " left  join ptype ptyp on a.ptnumber=ptyp.ptnumber " +
                " ) b ORDER BY FileName ,Code ,ptTid ";
            // strIndexSql is passed as a format argument, so any braces inside it are not read as
            // format items.
            strUserDefSQL = string.Format(strUserDefSQL, strIndexSql);

            // The procedure receives DbName and then the whole SELECT appended unquoted as its
            // second argument; for DbName D this gives "D.dbo.erpa8p_get_ptype_yhpdetail_cx_list
            // D,SELECT ...".
            string sql = DbName + ".dbo.erpa8p_get_ptype_yhpdetail_cx_list " + DbName + "," + strUserDefSQL;

            return OleDbHelper.ExecuteReaderReturnDataTable(sql, CommandType.Text);
        }

        /// <summary>
        /// Uses the same Xiwa switch as the previous list, but over the view's own units with a 'G'
        /// ptTid prefix. The result goes to the by_stype procedure with the trailing arguments 1
        /// and 0.
        /// </summary>
        public System.Data.DataTable GetStypePTypeUnitCYList(string DbName, string XiwaMaxNumber, int index)
        {
            string strXiwa = string.Empty;
            string strXiwaSum = string.Empty;
            string strXiwaKCJE = string.Empty;
            string strXiwaKCSL = string.Empty;

            if (XiwaMaxNumber.ToUpper() == "1")//开启溢棵
            {
                strXiwa = DbCommonFunc.XiwaSql(SqlWay.SelectCaseThenSql, XiwaMaxNumber, "Xiwa");
                strXiwaSum = DbCommonFunc.XiwaSql(SqlWay.SelectCaseThenSql, XiwaMaxNumber, "");
            }

            // ptUnit_Code is the literal 基本单位 when ptUnit is 0 and the unit name otherwise.
            string strUserDefSql =
                "select Case ptUnit when 0 then '基本单位' else ptUnit_Name end ptUnit_Code ,Xiwa,ptUnit,ptUnit_Name,Price,0 ,ptTid from ( Select " +
                DbCommonFunc.XiwaSql(SqlWay.CommonSql, XiwaMaxNumber, strXiwa) +
                ",ptUnit,ptUnit_Name,Price,0,'G' + convert(varchar(36), PTypeUnit.ptNumber) + '_' + convert(varchar(36), ptUnit) as ptTid  " +
                " From (" +
                " SELECT p.ptNumber as ptNumber" +
                ", p.ptUnit as ptUnit,ptyp.ptUnit as ptUnit_Name" +
                " ,IsNull(ptyp.CalculationSystemValue,0)/IsNull(p.CalculationSystemValue,0) AS ChangeRate" +
                " ,p.StkQty,0 as CheckQty,p.Price" +
                " FROM YHPQtyTempView p ) a" +
                " ,ptype ptyp" +
                " where a.ptnumber=ptyp.ptnumber " +
                " ) a ) b ORDER BY   FILENAME     ,Code  ,ptTid  ";

            string sql = DbName + ".dbo.erpa8p_Get_ptype_yhpdetail_cx_list_by_stype " + DbName + "," + strUserDefSql + ",1, 0";

            return OleDbHelper.ExecuteReaderReturnDataTable(sql, CommandType.Text);
        }
        /// <summary>
        /// Limits the unit list to one STypeID, which is inserted both into the SELECT text and as
        /// a procedure argument.
        /// </summary>
        public System.Data.DataTable GetStypePTypeUnitListByOneSType(string DbName, string STypeID, int index)
        {
            string strXiwa = string.Empty;
            string strXiwaSum = string.Empty;
            string strXiwaKCJE = string.Empty;
            string strXiwaKCSL = string.Empty;

            // STypeID fills {0} unquoted after "ptnumber =", and {1} supplies the closing ORDER BY
            // text.
            string strUserDefSql = string.Format
                (
                "select Xiwa ,ptUnit,ptUnit_Name,ptUnit_Code,Price,0 ,ptTid from ( Select  " +
                strXiwa +
                ",ptUnit,ptUnit_Name,Price,0" +
                ",'G' + convert(varchar(36), p.ptNumber) + '_' + convert(varchar(36), ptUnit) as ptTid   " +
                " From (" +
                " SELECT p.ptNumber as ptNumber" +
                ", p.ptUnit as ptUnit,ptyp.ptUnit as ptUnit_Name" +
                " ,IsNull(ptyp.CalculationSystemValue,0)/IsNull(p.CalculationSystemValue,0) AS ChangeRate" +
                " ,p.StkQty,0 as CheckQty,p.Price" +
                " FROM YHPQtyTempView p ) a" +
                " ,ptype ptyp" +
                " where a.ptnumber=ptyp.ptnumber  AND PTypeUnit.ptnumber ={0} {1} ",
                STypeID,
                "  ) b ORDER BY   FILENAME     ,Code  ,ptTid  "
                );

            // Example: DbName D, STypeID 5 and index 3 give
            // "D.dbo.erpa8p_Get_ptype_yhpdetail_cx_list_by_stype D,<select>,5,3,0".
            string sql = DbName + ".dbo.erpa8p_Get_ptype_yhpdetail_cx_list_by_stype " + DbName + "," + strUserDefSql + "," + STypeID + ',' + index.ToString() + ",0";

            return OleDbHelper.ExecuteReaderReturnDataTable(sql, CommandType.Text);
        }

        /// <summary>
        /// 获取商品条码的单位成本(查找符合条码，返回一条数据)
        /// </summary>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            // "1" becomes " and  1=1 ", which adds no filter. Any other strWhere is spliced in as
            // SQL and must begin with a connector such as and, because it follows the join's
            // IsStop condition.
            if (strWhere.ToUpper() == "1")//全部商品
            {
                strWhere = string.Format(" and  {0} ", " 1=1 ");
            }

            // strcommon is only the opening of the query. It selects U.* with the specification
            // falling back from the unit row to the barcode row and then to '', and it ends inside
            // a LEFT JOIN subquery that strendsql continues.
            string strcommon = string.Format(
                                            @"SELECT U.*,isnull(U.Specification,isnull(B.Specification,'')) SelSpecification FROM {1}.dbo.Ptype P
                                            INNER JOIN {1}.dbo.BarCode  B  ON  P.IsStop=0 and P.ptNumber=B.ptNumber and B.IsStop=0 {0}
                                            LEFT JOIN (SELECT TOP(1) UT.ptNumber,UT.Specification ", strWhere, DbName); //商品

            // strcommon2 is the base-unit product column list (ptUnit 0, Size to Size100); it
            // reaches the SQL only as slot {3} of strendsql.
            string strcommon2 = string.Format(
                                            @"SELECT P.ptNumber,0 as ptUnit,P.ptUnit as ptUnit_Name,P.ptUnit_Code,P.Code,P.Name,P.Specification,P.Price
                                            ,P.ptStyle,P.Size,P.Size2,P.Size3,P.Size4 ,P.Size5 ,P.Size6 ,P.Size7 ,P.Size8  ,P.Size9,P.Size10 ,P.Size11 ,P.Size12,P.Size13,P.Size14,P.Size15,P.Size16,P.Size17,P.Size18,P.Size19,P.Size20,P.Size21
                                            ,P.Size22 ,P.Size23 ,P.Size24 ,P.Size25 ,P.Size26,P.Size27,P.Size28,P.Size29,P.Size30,P.Size31,P.Size32,P.Size33,P.Size34,P.Size35,P.Size36,P.Size37,P.Size38,P.Size39,P.Size40,P.Size41,P.Size42,P.Size43,P.Size44,P.Size45,P.Size46,P.Size47,P.Size48,P.Size49
                                            ,P.Size50 ,P.Size51 ,P.Size52 ,P.Size53,P.Size54,P.Size55,P.Size56,P.Size57,P.Size58,P.Size59 ,P.Size60 ,P.Size61 ,P.Size62  ,P.Size63,P.Size64,P.Size65,P.Size66,P.Size67,P.Size68,P.Size69,P.Size70,P.Size71,P.Size72,P.Size73,P.Size74,P.Size75,P.Size76
                                            ,P.Size77 ,P.Size78 ,P.Size79 ,P.Size80 ,P.Size81 ,P.Size82,P.Size83,P.Size84,P.Size85,P.Size86 ,P.Size87 ,P.Size88 ,P.Size89  ,P.Size90,P.Size91,P.Size92,P.Size93,P.Size94,P.Size95,P.Size96,P.Size97,P.Size98,P.Size99 ,P.Size100
                                             ", strWhere, DbName); //商品

            // In this template {0} is an extra join condition, {1} an extra WHERE condition, {2}
            // the database name and {3} the select list.
            string strendsql = @" FROM(
                                            {3},B.Specification FROM Ptype P LEFT JOIN {2}.dbo.UnitTypeDetail UT ON  P.ptUnitGroupNumber=UT.TypeNumber {0}
                                            LEFT JOIN (SELECT TOP 1 B2.Specification FROM {2}.dbo.BarCode B2 WHERE B2.IsStop=0 AND B2.ptNumber=P.ptNumber) B ON 1=1
                                            WHERE P.IsStop=0 {1} ";

            // The first branch takes products whose ptUnitGroupNumber differs from the fixed GUID
            // literal, joined to UnitTypeDetail and to one active barcode's Specification; its {0}
            // is empty.
            string strsql = strcommon
                          + string.Format(strendsql, "", " and p.ptUnitGroupNumber<>'00000000-0000-0000-0000-000000000000'", DbName, strcommon2
                          );
            // The second branch reads only default barcodes (IsDefBarCode = 1). It applies
            // strWhere inside the subquery and again at the very end, and UNION removes rows
            // duplicated between the branches.
            strsql = strsql
                          + " UNION "
                         + " select P.ptNumber,0 as ptUnit,P.ptUnit as ptUnit_Name,P.ptUnit_Code,P.Code,P.Name,P.Specification,P.Price"
                            + ",P.ptStyle,P.Size,P.Size2,P.Size3,P.Size4 ,P.Size5 ,P.Size6 ,P.Size7 ,P.Size8  ,P.Size9,P.Size10 ,P.Size11 ,P.Size12,P.Size13,P.Size14,P.Size15,P.Size16,P.Size17,P.Size18,P.Size19,P.Size20,P.Size21,P.Size22 ,P.Size23 ,P.Size24 ,P.Size25 ,P.Size26,P.Size27,P.Size28,P.Size29,P.Size30,P.Size31,P.Size32,P.Size33,P.Size34,P.Size35,P.Size36,P.Size37,P.Size38,P.Size39,P.Size40,P.Size41,P.Size42,P.Size43,P.Size44,P.Size45,P.Size46,P.Size47,P.Size48,P.Size49,P.Size50 ,P.Size51 ,P.Size52 ,P.Size53,P.Size54,P.Size55,P.Size56,P.Size57,P.Size58,P.Size59 ,P.Size60 ,P.Size61 ,P.Size62  ,P.Size63,P.Size64,P.Size65,P.Size66,P.Size67,P.Size68,P.Size69,P.Size70,P.Size71,P.Size72,P.Size73,P.Size74,P.Size75,P.Size76,P.Size77 ,P.Size78 ,P.Size79 ,P.Size80 ,P.Size81 ,P.Size82,P.Size83,P.Size84,P.Size85,P.Size86 ,P.Size87 ,P.Size88 ,P.Size89  ,P.Size90,P.Size91,P.Size92,P.Size93,P.Size94,P.Size95,P.Size96,P.Size97,P.Size98,P.Size99 ,P.Size100"
                            + " From (" +
                                 string.Format(@"SELECT P.ptNumber, 0 as ptUnit,P.ptUnit as ptUnit_Name,P.ptUnit_Code,P.Code,P.Name,CONVERT(Varchar,bar.Specification) Specification,P.Price, P.ptStyle, P.Size,P.Size2, P.Size3, P.Size4, P.Size5, P.Size6, P.Size7, P.Size8, P.Size9, P.Size10, P.Size11, P.Size12, P.Size13, P.Size14, P.Size15, P.Size16, P.Size17, P.Size18, P.Size19,P.Size20,P.Size21, P.Size22, P.Size23, P.Size24, P.Size25, P.Size26, P.Size27, P.Size28, P.Size29, P.Size30, P.Size31, P.Size32, P.Size33, P.Size34, P.Size35, P.Size36, P.Size37, P.Size38, P.Size39, P.Size40, P.Size41, P.Size42, P.Size43, P.Size44, P.Size45, P.Size46,P.Size47,P.Size48,P.Size49, P.Size50,P.Size51,P.Size52, P.Size53,P.Size54,P.Size55, P.Size56,P.Size57,P.Size58,P.Size59, P.Size60,P.Size61,P.Size62,P.Size63,P.Size64,P.Size65,P.Size66,P.Size67,P.Size68,P.Size69, P.Size70,P.Size71,P.Size72, P.Size73,P.Size74,P.Size75,P.Size76, P.Size77,P.Size78,P.Size79,P.Size80,P.Size81,P.Size82,P.Size83,P.Size84,P.Size85,P.Size86, P.Size87,P.Size88,P.Size89,P.Size90,P.Size91,P.Size92,P.Size93,P.Size94,P.Size95,P.Size96,P.Size97,P.Size98,P.Size99,P.Size100
                                            FROM {0}.dbo.Ptype P LEFT JOIN {0}.dbo.BarCode bar on p.ptnumber=bar.ptnumber where bar.IsDefBarCode=1 {1} 
                                            ) as p where P.ptUnitGroupNumber<>'00000000-0000-0000-0000-000000000000' "
                            , DbName, strWhere, strcommon2) + strWhere
            ;

            // OLE DB binds parameters by position, so the single parameter fills the ? with the
            // full query text whatever its name.
            string sql = DbName + ".dbo.erpa8p_Get_pType_SpMd_2_List " + DbName + ",?";

            // Runs on the connection string registered as OleDbConnectionString, not on one
            // derived from DbName.
            return OleDbHelper.ExecuteDataTable(DbConnectionProvider.Text("OleDbConnectionString"), CommandType.Text, sql, new OleDbParameter("@strsql", strsql));
        }

        /// <summary>
        /// 往来单位列表
        /// </summary>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            // Example: "1" gives " where  1=1 " and every row; any other value, including an SQL
            // condition, gives " where  1=0 " and no rows.
            if (strWhere.ToUpper() == "1")//全部
            {
                strWhere = string.Format(" where {0} ", " 1=1 ");
            }
            else
            {
                strWhere = string.Format(" where {0} ", " 1=0 ");
            }

            string strSql = string.Format(@"SELECT bt.*,0 as btMoney,0 as EmployeeCount FROM BType bt
                                             {0}", strWhere);

            // strSql travels inside a quoted literal, so any single quote added to it later must
            // be doubled.
            string sql = DbName + ".dbo.erpa8p_Get_btype_xz_list " + DbName + ",'" + strSql + "'";

            return DbContext.GetModuleOpenClient(DbName).FillInstanceModel(sql, null
                                         );
        }

        //往来单位信用
        public override DataTable GetBType_Credit(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            if (strWhere.ToUpper() == "1")//全部
            {
                strWhere = string.Format(" where {0} ", " 1=1 ");
            }
            else
            {
                strWhere = string.Format(" where {0} ", " 1=0 ");
            }

            // Unlike the contact list, this SELECT runs directly rather than through a procedure,
            // and every credit and sales figure is the constant 0.
            string strSql = string.Format(@" SELECT bt.*,0 as btMoney,0 as EmployeeCount,0 as SalesAccount,0 as ArrearsAccount,0 as QtyCount,0 as SalesMoney,0 as SalesQty,0 as SalesTotal,0 as CheckTotal,0 as ReturnAccount,0 as ReturnMoney,0 as ReturnQty,0 as ReturnTotal
                                            FROM BType bt
                                             {0}", strWhere);

            // The module client is disposed in finally, so it is released even when the fill
            // throws.
            DbContext dbc = DbContext.GetModuleOpenClient(DbName);
            try
            {
                dt = dbc.FillInstanceModel(strSql, null,
                   CommandType.Text);
            }
            finally
            {
                if (dbc != null)
                    dbc.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Uses the same all-or-none switch as the contact list; the SELECT goes as a quoted
        /// literal to erpa8p_Get_Employee_xz_list.
        /// </summary>
        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            if (strWhere.ToUpper() == "1")//全部
            {
                strWhere = string.Format(" where {0} ", " 1=1 ");
            }
            else
            {
                strWhere = string.Format(" where {0} ", " 1=0 ");
            }

            string strSql = string.Format(@"SELECT *,0 as EmpMoney,0 as EmpCount,0 as Discounts FROM Employee
                                             {0}", strWhere);
            string sql = DbName + ".dbo.erpa8p_Get_Employee_xz_list " + DbName + ",'" + strSql + "'";
            return OleDbHelper.ExecuteReaderReturnDataTable(sql, CommandType.Text);
        }

        /// <summary>
        /// Same pattern for stock locations, with purchase and sale prices fixed at 0.
        /// </summary>
        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            if (strWhere.ToUpper() == "1")//全部
            {
                strWhere = string.Format(" where {0} ", " 1=1 ");
            }
            else
            {
                strWhere = string.Format(" where {0} ", " 1=0 ");
            }

            string strSql = string.Format(@"SELECT *,0 as StkPurPrice,0 as StkSalePrice FROM Stock
                                             {0}", strWhere);
            string sql = DbName + ".dbo.erpa8p_Get_Stock_xz_list " + DbName + ",'" + strSql + "'";
            return OleDbHelper.ExecuteReaderReturnDataTable(sql, CommandType.Text);
        }

        /// <summary>
        /// Same pattern for departments, with Discounts fixed at 0.
        /// </summary>
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            if (strWhere.ToUpper() == "1")//全部
            {
                strWhere = string.Format(" where {0} ", " 1=1 ");
            }
            else
            {
                strWhere = string.Format(" where {0} ", " 1=0 ");
            }

            string strSql = string.Format(@"SELECT *,0 as Discounts FROM Department
                                             {0}", strWhere);
            string sql = DbName + ".dbo.erpa8p_Get_Department_xz_list " + DbName + ",'" + strSql + "'";
            return OleDbHelper.ExecuteReaderReturnDataTable(sql, CommandType.Text);
        }

        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            string strSql = string.Empty;
            strSql = "SELECT  * FROM GoodsstocksView {0}";
            return DbContext.GetModuleOpenClient(DbName).FillInstanceModel(strSql, null);
        }

        /// <summary>
        /// A null or empty strWhere lists every card; any other value is used as-is and so must
        /// start with where itself.
        /// </summary>
        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            if (string.IsNullOrEmpty(strWhere))//全部
            {
                strWhere = " where 1=1 ";
            }

            string strSql = string.Format(@"SELECT * FROM BelratorVipCardInfo
                                             {0}", strWhere);
            return DbContext.GetModuleOpenClient(DbName).FillInstanceModel(strSql, null);
        }

    }
}

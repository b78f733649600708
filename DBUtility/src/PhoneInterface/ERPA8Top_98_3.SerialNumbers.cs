/*
 * Builds and runs SQL queries for the phone client about goods stock and serial-numbered items,
 * each returning a DataTable. They cover stock per goods and warehouse, a serial bill list, serial
 * stock, serial tracking history, and the bill lines for one serial number. Each method resolves
 * its connection from a database name on the request (DbName or databaseArea) and composes the
 * statement with string.Format or a StringBuilder. ComFunction helpers or a DbContext then execute
 * it. Optional filters are appended only when their input is non-blank, so a blank input widens
 * the result instead of matching nothing.
 */
using Model;
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// erp98单据系统手机端接口
    /// </summary>
    internal partial class ERPA8Top_98_3 : BasePhoneInterface

    {
        public override System.Data.DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            System.Data.DataTable ds = new System.Data.DataTable();
            string filter = "";
            StringBuilder strSql1 = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // A non-blank PTypeid matches by substring against either View_Commodity.Spell or
            // View_Commodity.小类编号. Both predicates share the single @Spell parameter.
            if (ComFunction.NoNullConvert(PTypeid).Trim() != "")
            {
                filter = filter + string.Format(" and ({0}.{1} like '%'+@{1}+'%' or {0}.{2} like '%'+@{1}+'%')",  "View_Commodity", "Spell", "小类编号");//代码
                parameters.Add(new SqlParameter("@Spell", PTypeid));
            }
            // A non-blank KTypeid is matched by substring against Com_WareHouse.WH_Spell through
            // @WH_Spell.
            if (ComFunction.NoNullConvert(KTypeid).Trim() != "")
            {
                filter = filter + string.Format(" and {0}.{1} like '%'+@{1}+'%'", "Com_WareHouse", "WH_Spell");//仓库
                parameters.Add(new SqlParameter("@WH_Spell", KTypeid));
            }
            // Selected columns, in order: Com_GoodsStock.Code, View_Commodity.GoodsNumber,
            // Com_GoodsStock.PTypeID, Com_WareHouse.KTypeID, Com_GoodsStock.ShelfID.
            strSql1.Append(string.Format(" select   {0}.{4}, View_Commodity.{6},{0}.{1} ,{5}.{2},{0}.{3} ",
                "Com_GoodsStock", "PTypeID", "KTypeID", "ShelfID", "Code", "Com_WareHouse", "GoodsNumber"));
            // The dbo.f_GetImgVideo column is appended only when GetDataBaseObject returns a
            // non-empty result for that name. The number of result columns therefore depends on
            // this lookup.
            if (ComFunction.GetDataBaseObject(new ComFunction().GetConnectedDataSource(DbName), "dbo.f_GetImgVideo", 0) != "")
            {
                strSql1.Append(string.Format(",{0}({1}.{2}) ", "dbo.f_GetImgVideo", "Com_GoodsStock", "PTypeID"));
            }
            strSql1.Append(string.Format(" FROM       {0}    left JOIN  " +
            "  View_Commodity ON {0}.{3} = View_Commodity.{3}  " +
            "left JOIN {2} ON {0}.{1} = {2}.{1} " +
                " AND {0}.{1} = {2}.{1} ",
                "Com_GoodsStock", "KTypeID", "Com_WareHouse", "PtypeID_Code"));
            // 'where 1=1' lets every filter clause begin with ' and ', whether or not an earlier
            // clause was added.
            strSql1.Append("   where   1=1 " + filter);
            strSql1.Append(string.Format(" order by {0}.{1} , {2}.{3} ", "Com_GoodsStock", "PTypeID", "Com_WareHouse", "KTypeID"));
            // The first table of the returned DataSet is taken and passed through ConvertTable
            // before returning.
            return ComFunction.ConvertTable(
                ComFunction.GetTable(
                    ComFunction.QueryDataSet(new ComFunction().GetConnectedDataSource(DbName), strSql1.ToString(), parameters.ToArray()),
                    0));
        }

        public override System.Data.DataTable GetSerialBill(GetSerialBillRootObject UPback)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string queryText = string.Empty;
            string funcName = string.Empty;
            // GetFuncPara yields the function text for the FuncGoodsBill command. An empty result
            // skips the query, and the method returns the empty table created above.
            queryText = m_ComBLL.GetFuncPara(this,JasonToModel.GetSerialBillJsonToModel(UPback), (int)EnumClass.CommandText.FuncGoodsBill, UPback.ROCode);
            if (ComFunction.NoNullConvert(queryText) != string.Empty)
            {
                try
                {
                    // queryText is placed into the TopGoodsBill template, and the result runs as
                    // plain text with the request's begin and end dates bound as @DateBegin and
                    // @DateEnd.
                    funcName = string.Format(DataBaseInterface.TopGoodsBill, queryText);
                    DbContext db = ConnectionFactory.Create(DataBaseInterface.DBType, JasonToModel.GetSerialBillJsonToModel(UPback));
                    // The inner finally disposes the context even when the query throws. The outer
                    // catch then logs the exception, and dt is returned as it stood, empty if the
                    // query failed.
                    try
                    {
                        System.Data.SqlClient.SqlParameter[] Parameters = new System.Data.SqlClient.SqlParameter[] {
                    new System.Data.SqlClient.SqlParameter("@DateBegin",UPback.DateBegin),
                    new System.Data.SqlClient.SqlParameter("@DateEnd", UPback.DateEnd)};
                        Int32? unUsedInt;
                        unUsedInt = 0;
                        dt = db.QueryDatabase(funcName, Parameters, out unUsedInt, System.Data.CommandType.Text);
                    }
                    finally
                    {
                        if (db != null)
                            db.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    PhoneLog.Log(UPback.AssemblyDescription, "Getloss", ex);
                }
            }
            return dt;
        }

        public override System.Data.DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            System.Data.DataTable ds = new System.Data.DataTable();
            // Each filter piece ends with ' and ', so the pieces chain directly in front of the
            // fixed TypeID condition in the WHERE clause.
            string strfilter = ""; //the filter string
            //create the filter string
            strfilter = GetPartFilter(KtypeId, " {0}.{1}=@{1} and ", "Com_SerialNoStock", "KTypeID");//kitypeid
            strfilter = strfilter + GetPartFilter(STypeID_, " {0}.{1}=@{1} and ", "Com_SerialNoStock", "STypeID");//stypeid
            // The substring match on the serial stock view's Code is added only when PtypeId is
            // non-empty.
            if (ComFunction.NoNullConvert(PtypeId) != string.Empty)
            {
                strfilter = strfilter + GetPartFilter(PtypeId, " {0}.{1} like '%'+@{1}+'%' and ", "View_SerialNoStock", "Code");//ptypeid
            }
            // Rows whose TypeID is 1231 or 1600 are excluded. Results are ordered by goods,
            // warehouse, status type and then ScreeningDate ascending.
            string strSql = string.Format(
                "select {0}.*,{1}.*,就绪时间,{5}.{6} "+   
              " FROM       {0}    left JOIN  " +
            "  {1} ON {0}.PTypeID = {1}.PTypeID "+   
            "left JOIN {2} ON {0}.KTypeID = {2}.KTypeID " +
              "left join  {5} on {0}.STypeID={5}.STypeID "+ 
                " where   {4}  {0}.TypeID not in (1231,1600) order by {0}.PTypeID ,{2}.KTypeID,{5}.type ,{0}.ScreeningDate asc ",
                "View_SerialNoStock",
               "View_Commodity",
               "Com_WareHouse",
               "dbo.f_GetImgVideo",
               strfilter,
"Com_SerialNoStatus",
                "vi_com_specification"
            );
            // C# evaluates arguments left to right, so GetParametersValueArray runs first and can
            // change strSql through its ref argument. The second argument to
            // MDDataParameterToSqlPara then sees that updated strSql.
            ds = ComFunction.Query(ComFunction.MDDataParameterToSqlPara(
                ComFunction.GetParametersValueArray(strSql,
                    System.Data.CommandType.Text, ref strSql),
                    strSql),
                System.Data.CommandType.Text,
                DbName
                );
            return ds;
        }

        public override System.Data.DataTable GetSerialTrackOnLine(GetSerialTrackOnLineRootObject model)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string strfilter = "";
            // A non-empty SerialName keeps only tracking rows whose serial number has a stock
            // record with that SerialName. The value is inlined as a literal with single quotes
            // doubled.
            if (model.SerialName != "")
                strfilter = " Com_SerialNoTrack.SerialNo in (select bb.SerialNo from  Com_SerialNoStock as bb where  bb.SerialName= '" + ComFunction.NoNullConvert(model.SerialName).Replace("'", "''") + "')  and ";
            string trackSql = "";
            // GetTrackInSql supplies the leading SELECT part of the statement, and the text below
            // supplies FROM onward.
            trackSql = trackSql + GetTrackInSql(this, model.databaseArea, "Com_SerialNoTrack", "View_SerialNoStock", model.AssemblyDescription);
            // Tracking rows join stock on serial, goods and warehouse. They also need the stock
            // row's STypeID to equal the STypeID of the latest temp-track row of TypeID 30, 33,
            // 530, 1100 or 1230 for that serial and warehouse. model.OrderBy goes right after the
            // optional filter and before ', SerialNo, PTypeID, KTypeID', so it must finish the
            // WHERE clause and open the ORDER BY list.
            string sql = string.Format(
                " " + trackSql +
                                            " from " +
                                            " (SELECT top 100 percent  [Company], SerialNo, Num, RelationTable, VchrNo, VchrDetailID, VchrType, KTypeID, CityNameS, STypeID, WorkerID, TypeID, " +
    " DateStatus, MTypeID, DeptID, RelationIndexID, PTypeID, Remark, ProjectID,IsReturn  " +
    " FROM dbo.Com_SerialNoTrack order by DateStatus desc) as Com_SerialNoTrack " +
" left outer JOIN " +
" (SELECT * FROM dbo.View_SerialNoStock) as View_SerialNoStock " +
" ON Com_SerialNoTrack.SerialNo = View_SerialNoStock.SerialNo " +
" AND Com_SerialNoTrack.PTypeID = View_SerialNoStock.PTypeID AND Com_SerialNoTrack.KTypeID = View_SerialNoStock.KTypeID " +
" AND (SELECT TOP 1 STypeID FROM Com_SerialNoTrackTemp WITH (NOLOCK) WHERE (TypeID IN (30, 33, 530, 1100, 1230)) AND (KTypeID = Com_SerialNoTrack.KTypeID) " +
            "AND (SerialNo = Com_SerialNoTrack.SerialNo) ORDER BY DATESTATUS DESC) " +
             " = View_SerialNoStock.STypeID where {1} {0} , Com_SerialNoTrack.SerialNo,Com_SerialNoTrack.PTypeID,Com_SerialNoTrack.KTypeID ",
                                            model.OrderBy,
                                            strfilter
                                            );
            // FillTable fills dt from the statement on the databaseArea connection, and its result
            // is returned.
            return ComFunction.FillTable(new ComFunction().GetConnectedDataSource(model.databaseArea), ComFunction.NoNullConvert(sql), dt);

        }
        public override System.Data.DataTable BillHeadGetPTypeBySerial(BillHeadGetPTypeBySerialRootObject m)
        {
            string groupSerialNo = string.Empty;
            // When IsExitTab is true for the database, groupSerialNo receives an SQL fragment
            // derived from the ComSerialNoMake head table name. That fragment is appended to
            // whichever query is built below; otherwise nothing is appended.
            if (IsExitTab(this, m.databaseArea))
            {
                groupSerialNo = ComFunction.NoNullConvertToStringT(HeadClass.GetTableNameAsAssemblyDescription(HeadClass.Head.ComSerialNoMake), Encoding.Default);
            }
            StringBuilder sbSql = new StringBuilder();
            // For '待交付', the query selects owing-goods lines with Quantity_BillLack > 0 on bills
            // with IfHalt = 0. They are tied to the latest tracking row of TypeID 30 or 230 for
            // @SerialNo.
            if (m.Type == "待交付")
            {
                sbSql.AppendLine();
                sbSql.AppendLine("select com_serialnostock.VchrNo,com_serialnotrack.SerialNo, com_mainstat.MTypeID, com_owinggoods.Quantity_BillLack AS Quantity,  com_mainstat.ActPayment, com_mainstat.ActMoney,  com_owinggoods.TaxRate, com_owinggoods.TaxMoney, com_owinggoods.Standard AS Specification, com_owinggoods.PTypeID, view_commodity.TypeDescription, view_commodity.FullName, view_commodity.UnitName,  view_commodity.FullName + " + "'('" + " + com_owinggoods.Standard + " + "')'" + " AS GoodsFullName, Employee.EmployeeName, CustomerCasual.CustomerName, com_warehouse.KTypeID, com_warehouse.KTypeName,   com_owinggoods.VchrType, com_owinggoods.TypeID,  com_owinggoods.VchrDetailID, com_owinggoods.VchrNo AS owingVchrNo,  com_owinggoods.RelationIndexID");

                sbSql.AppendLine("FROM  Customer RIGHT OUTER JOIN com_owinggoods ON Customer.CustomerID = com_owinggoods.CustomerID LEFT OUTER JOIN  com_warehouse ON com_warehouse.KTypeID = com_owinggoods.KTypeID LEFT OUTER JOIN");
                sbSql.AppendLine(" CustomerCasual ON com_owinggoods.CustomerID = CustomerCasual.CustomerID LEFT OUTER JOIN Employee RIGHT OUTER JOIN view_commodity ON Employee.EmployeeID = view_commodity.EmployeeID ");
                sbSql.AppendLine(" RIGHT OUTER JOIN com_serialnostock LEFT OUTER JOIN com_mainstat ON com_serialnostock.VchrNo = com_mainstat.VchrNo ON view_commodity.PTypeID = com_serialnostock.PTypeID ON   com_owinggoods.PTypeID = com_serialnostock.PTypeID");
                sbSql.AppendLine("LEFT JOIN (SELECT TOP 1 StatusTime,SerialNo, VchrNo,VchrDetailID, PTypeID FROM Com_SerialNoTrack WHERE (TypeID IN (30,230)) AND (SerialNo=@SerialNo) ORDER BY DATESTATUS DESC) AS com_serialnoTrack ON   com_serialnoTrack.SerialNo = com_serialnostock.SerialNo AND com_serialnoTrack.PTypeID = com_serialnostock.PTypeID  AND com_serialnoTrack.VchrNO = com_serialnostock.VchrNo AND com_serialnoTrack.VchrDetailID = com_serialnostock.VchrDetailID");

                sbSql.AppendLine("WHERE (com_serialnoTrack.SerialNo = @SerialNo) AND (com_owinggoods.Quantity_BillLack > 0) AND (com_mainstat.IfHalt = 0)  AND (com_owinggoods.RelationIndexID = @RelationIndexID)" + groupSerialNo);
                // Lines are ordered by the tracking row's StatusTime, then by the owing line's
                // DateBill.
                sbSql.Append("ORDER BY com_serialnoTrack.StatusTime,com_owinggoods.DateBill");


            }
            else if (m.Type == "待换货")
            {
                sbSql.AppendLine();
                sbSql.AppendLine("SELECT DISTINCT details.TypeID, details.VchrType,  details.VchrNo, details.VchrDetailID, com_mainstat.MTypeID,details.PTypeID,");
                sbSql.AppendLine("  com_mainstat.ActMoney, details.Standard as Specification, details.Quantity_Lack AS Quantity,0.0 AS TaxMoney,  details.QuantityReturn_Lack, details.QuantityReturn_Lack AS Quantity_ReturnHave,");
                sbSql.AppendLine("  details.TaxPrice,0.0 AS TaxRate, akeep.quantity AS Quantity_Stock, com_mainstat.ActPayment, CASE StockCheckMode WHEN 0 THEN 0 WHEN 1 THEN 1 WHEN 2 THEN  (SELECT COUNT(*) AS Expr1 FROM com_serialnostock AS s1");

                sbSql.AppendLine("  WHERE (vchr_detail.vchrno = VchrNo) AND (vchr_detail.vchrdetailid = vchrdetailid) AND (s1.KTypeID = vchr_detail.KTypeID)) END AS SerialNoStock, EmployeeID AS OrderEmployeeID,  EmployeeOprId AS OrderEmployeeOprId, DateOpr AS OrderDateOpr,   details.DateBill, VIEW_Commodity.ProjectCode, VIEW_Commodity.MainColour,   VIEW_Commodity.YearType, VIEW_Commodity.FullName AS GoodsFullName");

                sbSql.AppendLine(" FROM sysvchrtypemain LEFT OUTER JOIN   com_owinggoods AS details RIGHT OUTER JOIN  com_mainstat LEFT OUTER JOIN  CustomerCasual ON com_mainstat.CustomerID = CustomerCasual.CustomerID LEFT OUTER JOIN ");
                sbSql.AppendLine(" Customer ON com_mainstat.CustomerID = Customer.CustomerID ON details.VchrNo = com_mainstat.VchrNo LEFT OUTER JOIN com_akeep RIGHT OUTER JOIN com_base_frombase RIGHT OUTER JOIN ");
                sbSql.AppendLine(" com_serialnoTrack ON com_base_frombase.KTypeID = com_serialnoTrack.KTypeID AND com_base_frombase.TypeID = com_serialnoTrack.TypeID AND  com_base_frombase.VchrNo = com_serialnoTrack.VchrNO AND com_base_frombase.VchrDetailID = com_serialnoTrack.VchrDetailID RIGHT OUTER JOIN ");
                sbSql.AppendLine(" View_Commodity RIGHT OUTER JOIN vchr_detail ON View_Commodity.PTypeID = vchr_detail.PTypeID ON com_serialnoTrack.VchrDetailID = vchr_detail.VchrDetailID AND com_serialnoTrack.PTypeID = vchr_detail.PTypeID AND com_serialnoTrack.KTypeID = vchr_detail.KTypeID AND com_serialnoTrack.VchrNO = vchr_detail.vchrno AND com_serialnoTrack.TypeID = vchr_detail.TypeID ON com_akeep.PTypeID = vchr_detail.PTypeID ON  sysvchrtypemain.TypeID = vchr_detail.TypeID LEFT OUTER JOIN");

                sbSql.AppendLine(" Employee ON sysvchrtypemain.EmployeeID = Employee.EmployeeID" + groupSerialNo);
                // The column side is lowercased but @SerialNo is not, so m.SerialNo must already
                // be lowercase to match here. This AND condition extends whatever clause
                // groupSerialNo ends with, or the Employee join condition when the fragment is
                // empty.
                sbSql.Append(" AND (LOWER(com_serialnoTrack.SerialNo) = @SerialNo) ORDER BY VchrNo, NO");
            }
            // Any other Type leaves sbSql empty, and that empty text is still passed to
            // QueryDataSet.
            SqlParameter[] Parameters = new SqlParameter[] {
                new SqlParameter("@billtype", m.VchrType),
                    new SqlParameter("@SerialNo", m.SerialNo)
                };
            return ComFunction.ConvertTable(
                ComFunction.GetTable(
                    ComFunction.QueryDataSet(new ComFunction().GetConnectedDataSource(m.databaseArea), sbSql.ToString(), Parameters),
                    0));
        }
    }
}

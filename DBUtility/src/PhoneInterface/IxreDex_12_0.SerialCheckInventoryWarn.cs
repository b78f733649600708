/*
 * Builds SQL text for handheld-terminal requests and runs it against the database named in each
 * request, returning a DataTable. BillBodyPTypeCheckSerial joins the scanned serial list into one
 * comma-separated value and passes it, with bill, staff and supplier fields, to one of three
 * stored procedures chosen by OperateType and UserCode. GetBossOneTable forwards a date range and
 * operator to a single procedure. GetInventoryWarnReport picks one of six inline queries by
 * ATypeID and BillType and binds the paging values as parameters. Each value spliced between
 * quotes in the procedure calls goes through SqlValue first, which doubles single quotes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;


using Model;
using System.Text;
using System.Linq;
using Model.JsonClass;



namespace DBUtility.PhoneInterface
{
    // <summary>
    // 手持机接口完善(全通用)
    // </summary>
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        /// <summary>
        /// 通过销售单据号，查询序列号是否正确【全通用】
        /// </summary>
        /// <param name="back">手持机提交的单据、序列号及职员/供应商信息</param>
        /// <returns></returns>
        public override DataTable BillBodyPTypeCheckSerial(BillBodyPTypeCheckSerialObject back)
        {
            string result = "";
            // SerialStr ends up as the items joined with commas, e.g. ["A1","B2"] gives "A1,B2";
            // an empty TotalList leaves it empty.
            string SerialStr = string.Empty; //手持机条码列表 以‘,’号间隔

            StringBuilder sbStaffShelf = new StringBuilder(); //求出未引入职员单位存储过程Proc_StaffShelf错误单号
            StringBuilder sbSupplyShelf = new StringBuilder(); //求出未引入供应商单位存储过程Proc_SupplyShelf错误单号

            // Each item is followed by a comma, so the text ends in a comma until the trim below;
            // a null TotalList throws here.
            foreach (string item in back.TotalList)
            {
                SerialStr = SerialStr + item + ",";
            }

            string aa = SerialStr;
            char[] b = { ',' };
            // TrimEnd removes every trailing comma, not only the last: ["A",""] builds "A,," and
            // trims to "A", so empty items at the end vanish while empty items in the middle stay
            // as ",,".
            SerialStr = aa.TrimEnd(b);

            #region 按照返回值决定职员单位或供应商单位错误

            // The staff list gets " ListNoCode," once for StaffID and once more for
            // ReceiveStaffID, so with both set and ListNoCode X it holds " X, X,"; the supplier
            // list gets at most one entry. A list stays empty when its IDs are null or empty.
            if (!string.IsNullOrEmpty(back.StaffID))
            {
                sbStaffShelf.Append(" " + back.ListNoCode + ",");
            }

            if (!string.IsNullOrEmpty(back.ReceiveStaffID))
            {
                sbStaffShelf.Append(" " + back.ListNoCode + ",");
            }

            if (!string.IsNullOrEmpty(back.SupplyID))
            {
                sbSupplyShelf.Append(" " + back.ListNoCode + ",");
            }

            #endregion

            // Only "1" and "2" build a statement; any other OperateType leaves result as the empty
            // string that is passed to Query.
            if (back.OperateType == "1")
            {
                // Only these three UserCode values get the thirteen-argument procedure under
                // OperateType "1"; every other user gets the three-argument one, which receives no
                // staff, supplier, warehouse or shelf values.
                if (new List<string> { "T_1709074262350100", "T18091", "T18072" }.Contains(back.UserCode))
                {
                    // The argument order must match the procedure's parameters: bill, operator,
                    // FaceID, department, serials, StaffID, SupplyID, StaffORSupply,
                    // ReceiveStaffID, warehouse, shelf, then the staff and supplier ListNoCode
                    // lists, each as a quoted literal.
                    result = string.Format("exec Proc_NewHHOrTop_1_BillBodyPTypeCheckSerial '{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}'",
                        SqlValue(back.BillNoCode), SqlValue(back.OperatorID), SqlValue(back.FaceID), SqlValue(back.DepartMentID),
                        SqlValue(SerialStr), SqlValue(back.StaffID), SqlValue(back.SupplyID), SqlValue(back.StaffORSupply),
                        SqlValue(back.ReceiveStaffID), SqlValue(back.WareHouseID), SqlValue(back.ShelfID),
                        SqlValue(sbStaffShelf.ToString()), SqlValue(sbSupplyShelf.ToString()));
                }
                else
                {
                    result = string.Format("exec Proc_NewHHOrTop_BillBodyPTypeCheckSerial '{0}','{1}','{2}'",
                        SqlValue(back.BillNoCode), SqlValue(back.OperatorID), SqlValue(SerialStr));
                }
            }
            else if (back.OperateType == "2")
            {
                // OperateType "2" uses the V6 procedure with the same thirteen arguments in the
                // same order as the branch for the listed users.
                result = string.Format("exec Proc_NewHHOrTop_V6_BillBodyPTypeCheckSerial '{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}'",
                    SqlValue(back.BillNoCode), SqlValue(back.OperatorID), SqlValue(back.FaceID), SqlValue(back.DepartMentID),
                    SqlValue(SerialStr), SqlValue(back.StaffID), SqlValue(back.SupplyID), SqlValue(back.StaffORSupply),
                    SqlValue(back.ReceiveStaffID), SqlValue(back.WareHouseID), SqlValue(back.ShelfID),
                    SqlValue(sbStaffShelf.ToString()), SqlValue(sbSupplyShelf.ToString()));
            }

            // GetDbHelper selects the connection by DBName; only the first table of the returned
            // set is used, so any later result sets are dropped.
            return new DbHelperSQL().GetDbHelper(back.DBName).Query(result).Tables[0];
        }

        /// <summary>
        /// 老板看板 基础表 查询时间区间的商品分类销售总额以及利润
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="STypeID"></param>
        /// <param name="OperatorID"></param>
        /// <param name="DBName">租户名</param>
        /// <returns></returns>
        public override DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID, string DBName)
        {
            DataTable dt = new DataTable();
            // Passes beginDate, endDate and OperatorID, in that order and each quoted, to the
            // procedure and returns its first result table, replacing the DataTable created above.
            dt = new DbHelperSQL().GetDbHelper(DBName).Query(
                string.Format("exec Proc_NewHHOrTop_12_0_GetBossOneTable_new '{0}','{1}','{2}'", SqlValue(beginDate), SqlValue(endDate), SqlValue(OperatorID)),
                CommandType.Text).Tables[0];
            return dt;
        }

        /// <summary>
        /// 库存预警汇总表
        /// </summary>
        public override DataTable GetInventoryWarnReport(GetInventoryWarnReportObject model, int pageSize, int pageIndex)
        {
            // dbPrefix is written in front of every table and view name in the queries below, so
            // all of them resolve with the same prefix; GetDataBasePrefix receives the name
            // InvAlarmDay and the caller's StaffID.
            string dbPrefix = GetDataBasePrefix(this, model.DBName, "dbo", "InvAlarmDay", model.StaffID);
            string hJoinOut = "";

            // hJoinOut holds the SQL expression that becomes the WarnValue column; it depends on
            // STypeID and, when STypeID is "31161", on PType. It is spliced in unquoted, so it
            // must be valid SQL text.
            if (model.STypeID == "31161")
            {
                if (model.PType == "22585")
                {
                    hJoinOut = "(CHAR(10)*CHAR(10)+CHAR(10)*CHAR(10))";
                }
                if (model.PType == "22588")
                {
                    hJoinOut = "(CHAR(10)*CHAR(10))";
                }
            }
            else
            {
                hJoinOut = "(CHAR(10)*CHAR(10)*CHAR(10)*CHAR(10)*CHAR(10))";
            }

            string data = "";
            // The six branches differ in two ways only: a null or empty ATypeID omits the ATypeID
            // condition, and BillType picks which bill type the EXISTS subquery accepts, any value
            // other than the two named ones accepting both.
            if (string.IsNullOrEmpty(model.ATypeID))
            {
                if (model.BillType == "4863496")//外部进货单
                {
                    // ROW_NUMBER over TypeID numbers the products for paging. The LEFT JOIN needs
                    // both CompanyCode = TheAfferent and the same TypeID, and keeps products
                    // without a matching alarm row, with NULL LowCount and HighCount. EXISTS keeps
                    // products found on at least one bill line of the type and, unlike a join,
                    // does not multiply rows when many lines match.
                    data = string.Format(@"SELECT * FROM (
                                    SELECT ROW_NUMBER() OVER (ORDER BY view_product.TypeID) AS RowNo,
                                           view_product.TypeID,
                                           view_product.DepartMentID,
                                           view_product.WareHouse,
                                           view_product.LastStockEdition,
                                           invalarm.LowCount,
                                           invalarm.HighCount,
                                           {1} AS WarnValue
                                    FROM   {0}View_ProductStocks AS view_product
                                           LEFT OUTER JOIN {0}View_InvAlarmDay AS invalarm ON view_product.CompanyCode = invalarm.TheAfferent
                                                                                           AND view_product.TypeID = invalarm.TypeID
                                    WHERE  EXISTS (SELECT 1 FROM {0}Bill_BodyPType AS Bill_BodyPType
                                                   INNER JOIN {0}Bill AS Bill ON Bill.BillID = Bill_BodyPType.BillID
                                                   WHERE Bill_BodyPType.TypeID = view_product.TypeID AND Bill.BillType = '4863496')
                                ) AS InvTmp
                                WHERE @onece = 1 OR InvTmp.RowNo BETWEEN (@pageIndex - 1) * @pageSize + 1 AND @pageIndex * @pageSize",
                        dbPrefix, hJoinOut);
                }
                else if (model.BillType == "4866095")//采购退货单
                {
                    // Same query as the branch above, restricted to bill type 4866095.
                    data = string.Format(@"SELECT * FROM (
                                    SELECT ROW_NUMBER() OVER (ORDER BY view_product.TypeID) AS RowNo,
                                           view_product.TypeID,
                                           view_product.DepartMentID,
                                           view_product.WareHouse,
                                           view_product.LastStockEdition,
                                           invalarm.LowCount,
                                           invalarm.HighCount,
                                           {1} AS WarnValue
                                    FROM   {0}View_ProductStocks AS view_product
                                           LEFT OUTER JOIN {0}View_InvAlarmDay AS invalarm ON view_product.CompanyCode = invalarm.TheAfferent
                                                                                           AND view_product.TypeID = invalarm.TypeID
                                    WHERE  EXISTS (SELECT 1 FROM {0}Bill_BodyPType AS Bill_BodyPType
                                                   INNER JOIN {0}Bill AS Bill ON Bill.BillID = Bill_BodyPType.BillID
                                                   WHERE Bill_BodyPType.TypeID = view_product.TypeID AND Bill.BillType = '4866095')
                                ) AS InvTmp
                                WHERE @onece = 1 OR InvTmp.RowNo BETWEEN (@pageIndex - 1) * @pageSize + 1 AND @pageIndex * @pageSize",
                        dbPrefix, hJoinOut);
                }
                else
                {
                    // Accepts lines from either bill type; a product on both kinds of bill still
                    // appears once because the test is EXISTS.
                    data = string.Format(@"SELECT * FROM (
                                    SELECT ROW_NUMBER() OVER (ORDER BY view_product.TypeID) AS RowNo,
                                           view_product.TypeID,
                                           view_product.DepartMentID,
                                           view_product.WareHouse,
                                           view_product.LastStockEdition,
                                           invalarm.LowCount,
                                           invalarm.HighCount,
                                           {1} AS WarnValue
                                    FROM   {0}View_ProductStocks AS view_product
                                           LEFT OUTER JOIN {0}View_InvAlarmDay AS invalarm ON view_product.CompanyCode = invalarm.TheAfferent
                                                                                           AND view_product.TypeID = invalarm.TypeID
                                    WHERE  EXISTS (SELECT 1 FROM {0}Bill_BodyPType AS Bill_BodyPType
                                                   INNER JOIN {0}Bill AS Bill ON Bill.BillID = Bill_BodyPType.BillID
                                                   WHERE Bill_BodyPType.TypeID = view_product.TypeID AND Bill.BillType IN('4863496','4866095'))
                                ) AS InvTmp
                                WHERE @onece = 1 OR InvTmp.RowNo BETWEEN (@pageIndex - 1) * @pageSize + 1 AND @pageIndex * @pageSize",
                        dbPrefix, hJoinOut.Replace("4874060", "4874073"));
                }
            }
            else
            {
                // ATypeID is non-empty here: its quotes are doubled and ReturnName receives it
                // with the AND template; its result goes to placeholder {1} after the EXISTS, so
                // the WarnValue expression moves to {2}.
                if (model.BillType == "4863496")//外部进货单
                {
                    // Bill type 4863496 only, plus the ATypeID condition.
                    data = string.Format(@"SELECT * FROM (
                                    SELECT ROW_NUMBER() OVER (ORDER BY view_product.TypeID) AS RowNo,
                                           view_product.TypeID,
                                           view_product.DepartMentID,
                                           view_product.WareHouse,
                                           view_product.LastStockEdition,
                                           invalarm.LowCount,
                                           invalarm.HighCount,
                                           {2} AS WarnValue
                                    FROM   {0}View_ProductStocks AS view_product
                                           LEFT OUTER JOIN {0}View_InvAlarmDay AS invalarm ON view_product.CompanyCode = invalarm.TheAfferent
                                                                                           AND view_product.TypeID = invalarm.TypeID
                                    WHERE  EXISTS (SELECT 1 FROM {0}Bill_BodyPType AS Bill_BodyPType
                                                   INNER JOIN {0}Bill AS Bill ON Bill.BillID = Bill_BodyPType.BillID
                                                   WHERE Bill_BodyPType.TypeID = view_product.TypeID AND Bill.BillType = '4863496')
                                           {1}
                                ) AS InvTmp
                                WHERE @onece = 1 OR InvTmp.RowNo BETWEEN (@pageIndex - 1) * @pageSize + 1 AND @pageIndex * @pageSize",
                        dbPrefix, this.ReturnName("AND view_product.ATypeID = '{0}'", model.ATypeID.Replace("'", "''")), hJoinOut);
                }
                else if (model.BillType == "4866095")//采购退货单
                {
                    // Bill type 4866095 only, plus the ATypeID condition.
                    data = string.Format(@"SELECT * FROM (
                                    SELECT ROW_NUMBER() OVER (ORDER BY view_product.TypeID) AS RowNo,
                                           view_product.TypeID,
                                           view_product.DepartMentID,
                                           view_product.WareHouse,
                                           view_product.LastStockEdition,
                                           invalarm.LowCount,
                                           invalarm.HighCount,
                                           {2} AS WarnValue
                                    FROM   {0}View_ProductStocks AS view_product
                                           LEFT OUTER JOIN {0}View_InvAlarmDay AS invalarm ON view_product.CompanyCode = invalarm.TheAfferent
                                                                                           AND view_product.TypeID = invalarm.TypeID
                                    WHERE  EXISTS (SELECT 1 FROM {0}Bill_BodyPType AS Bill_BodyPType
                                                   INNER JOIN {0}Bill AS Bill ON Bill.BillID = Bill_BodyPType.BillID
                                                   WHERE Bill_BodyPType.TypeID = view_product.TypeID AND Bill.BillType = '4866095')
                                           {1}
                                ) AS InvTmp
                                WHERE @onece = 1 OR InvTmp.RowNo BETWEEN (@pageIndex - 1) * @pageSize + 1 AND @pageIndex * @pageSize",
                        dbPrefix, this.ReturnName("AND view_product.ATypeID = '{0}'", model.ATypeID.Replace("'", "''")), hJoinOut);
                }
                else
                {
                    // Either bill type, plus the ATypeID condition.
                    data = string.Format(@"SELECT * FROM (
                                    SELECT ROW_NUMBER() OVER (ORDER BY view_product.TypeID) AS RowNo,
                                           view_product.TypeID,
                                           view_product.DepartMentID,
                                           view_product.WareHouse,
                                           view_product.LastStockEdition,
                                           invalarm.LowCount,
                                           invalarm.HighCount,
                                           {2} AS WarnValue
                                    FROM   {0}View_ProductStocks AS view_product
                                           LEFT OUTER JOIN {0}View_InvAlarmDay AS invalarm ON view_product.CompanyCode = invalarm.TheAfferent
                                                                                           AND view_product.TypeID = invalarm.TypeID
                                    WHERE  EXISTS (SELECT 1 FROM {0}Bill_BodyPType AS Bill_BodyPType
                                                   INNER JOIN {0}Bill AS Bill ON Bill.BillID = Bill_BodyPType.BillID
                                                   WHERE Bill_BodyPType.TypeID = view_product.TypeID AND Bill.BillType IN('4863496','4866095'))
                                           {1}
                                ) AS InvTmp
                                WHERE @onece = 1 OR InvTmp.RowNo BETWEEN (@pageIndex - 1) * @pageSize + 1 AND @pageIndex * @pageSize",
                        dbPrefix, this.ReturnName("AND view_product.ATypeID = '{0}'", model.ATypeID.Replace("'", "''")), hJoinOut.Replace("4874060", "4874073"));
                }
            }

            DataTable dt = new DataTable();
            // Paging values are bound as parameters rather than formatted into the text. The outer
            // WHERE keeps rows (pageIndex - 1) * pageSize + 1 through pageIndex * pageSize, e.g.
            // pageIndex 3 and pageSize 20 keep rows 41 to 60, or every row whenever @onece equals
            // 1.
            return new DbHelperSQL().GetDbHelper(model.DBName).FillDataTable(data, dt,
                new Dictionary<string, object>
                {
                    { "onece", true },
                    { "pageIndex", pageIndex },
                    { "pageSize", pageSize },
                });
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string and other objects into their string
        /// form; doubling each single quote keeps the value inside its '...' literal, so O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}

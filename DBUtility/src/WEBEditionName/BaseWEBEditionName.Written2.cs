using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Model;
using Newtonsoft.Json.Linq;
using static Model.Web_Query;
using static Model.WltKhtModel;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The abstract members that the first commit implemented in no edition. The base's member
    /// of the same name (virtual, where the first commit had it abstract) runs the method here for
    /// every edition. Where an edition
    /// already has a member that does the same job on its own tables (GetPunchListByUser,
    /// GetEmployeeList, CheckCusPtypeAlarmSet, SaveModifyBtype, ...), that member is used; the
    /// rest work on the account set's base tables (btype, ptype, employee, stock: typeId,
    /// UserCode, FullName, ParID) and the add-on's tables named in each method.
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {
        #region base records by id

        private static DataTable EditionTypeRows(string table, string ids, string DBName)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string list = EditionInList("id", EditionSplit(ids), ps);
            return EditionQuery(DBName, "select * from " + table + " where typeId in (" + list + ")", ps.ToArray());
        }

        protected DataTable EditionGetEmployeeByUserSelect(string etypeid, string DBName)
        {
            return EditionTypeRows("employee", etypeid, DBName);
        }

        protected DataTable EditionGetStockByUserSelect(string ktypeid, string DBName)
        {
            return EditionTypeRows("stock", ktypeid, DBName);
        }

        protected DataTable EditionGetBTypeByUserSelect(string btypeid, string DBName)
        {
            return EditionTypeRows("btype", btypeid, DBName);
        }

        protected DataTable EditionGetPTypeByUserSelect(string ptypeid, string DBName)
        {
            return EditionTypeRows("ptype", ptypeid, DBName);
        }

        /// <summary>The product record of one id, as GetPTypeByUserSelect reads it.</summary>
        protected DataTable EditionGetPtypeByPtypeID(string PtypeID, string DBName)
        {
            return GetPTypeByUserSelect(PtypeID, DBName);
        }

        /// <summary>The id list of strings as one comma-separated string.</summary>
        protected DataTable EditionGetCusBySelect(string typeids, string DBName)
        {
            return GetBTypeByUserSelect(typeids, DBName);
        }

        #endregion

        #region base record pickers (dispatch settings)

        /// <summary>
        /// One page (page counted from 1) of table filtered by the non-empty values: typeId,
        /// ParID equal; UserCode and FullName containing the text.
        /// </summary>
        private static DataTable EditionTypePage(string table, int page, int pagesize, ref int count, string typeId, string userCode, string fullName, string parId, string DBName, params Tuple<string, string>[] likes)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string where = " where 1=1";
            if (!string.IsNullOrEmpty(typeId)) { where += " and typeId=@typeId"; ps.Add(EditionParam("@typeId", typeId)); }
            if (!string.IsNullOrEmpty(parId)) { where += " and ParID=@ParID"; ps.Add(EditionParam("@ParID", parId)); }
            if (!string.IsNullOrEmpty(userCode)) { where += " and UserCode like @UserCode"; ps.Add(EditionParam("@UserCode", "%" + userCode.Trim() + "%")); }
            if (!string.IsNullOrEmpty(fullName)) { where += " and FullName like @FullName"; ps.Add(EditionParam("@FullName", "%" + fullName.Trim() + "%")); }
            foreach (Tuple<string, string> like in likes)
            {
                if (string.IsNullOrEmpty(like.Item2))
                    continue;
                where += " and " + like.Item1 + " like @" + like.Item1;
                ps.Add(EditionParam("@" + like.Item1, "%" + like.Item2.Trim() + "%"));
            }
            return EditionPage(DBName, "*", table + where, "typeId", (Math.Max(page, 1) - 1) * pagesize, pagesize, ref count, ps);
        }

        protected DataTable EditionGetBtypeSelect(int page, int pagesize, ref int count, Query_Btype qb, string DBName)
        {
            qb = qb ?? new Query_Btype();
            return EditionTypePage("btype", page, pagesize, ref count, qb.BtypeID, qb.UserCode, qb.FullName, qb.ParID, DBName,
                Tuple.Create("Tel", qb.Tel), Tuple.Create("Address", qb.Address));
        }

        protected DataTable EditionGetEtypeSelect(int page, int pagesize, ref int count, Query_Etype qe, string DBName)
        {
            qe = qe ?? new Query_Etype();
            return EditionTypePage("employee", page, pagesize, ref count, qe.EtypeID, qe.UserCode, qe.FullName, qe.ParID, DBName);
        }

        protected DataTable EditionGetKtypeSelect(int page, int pagesize, ref int count, Query_Ktype qk, string DBName)
        {
            qk = qk ?? new Query_Ktype();
            return EditionTypePage("stock", page, pagesize, ref count, qk.KtypeID, qk.UserCode, qk.FullName, qk.ParID, DBName);
        }

        /// <summary>
        /// Employees whose UserCode (aSel "0") or FullName (any other aSel) contains aCondition,
        /// under parid when one is given.
        /// </summary>
        protected DataTable EditionGetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string sql = "select * from employee where 1=1";
            if (!string.IsNullOrEmpty(parid)) { sql += " and ParID=@ParID"; ps.Add(EditionParam("@ParID", parid)); }
            if (!string.IsNullOrEmpty(aCondition))
            {
                sql += (aSel == "0" ? " and UserCode like @Cond" : " and FullName like @Cond");
                ps.Add(EditionParam("@Cond", "%" + aCondition.Trim() + "%"));
            }
            return EditionQuery(DBName, sql + " order by UserCode", ps.ToArray());
        }

        /// <summary>The same list as GetEmployeeList (the base gives both the same parameters).</summary>
        protected DataTable EditionGetEmployeeListReturn(string aSel, string aCondition, string parid, string DBName)
        {
            return GetEmployeeList(aSel, aCondition, parid, DBName);
        }

        #endregion

        #region images

        /// <summary>
        /// One page (page counted from 1) of uploaded images (belrator_upimage), newest first,
        /// filtered by customer (btid), deleted flag (deltag) and upload date.
        /// </summary>
        protected DataTable EditionGetUploadImages(Query_UploadImages qu, int page, int pageSize, ref int count, string DBName)
        {
            qu = qu ?? new Query_UploadImages();
            List<SqlParameter> ps = new List<SqlParameter>();
            string where = " where 1=1";
            if (!string.IsNullOrEmpty(qu.BtypeID)) { where += " and btid=@btid"; ps.Add(EditionParam("@btid", qu.BtypeID)); }
            if (!string.IsNullOrEmpty(qu.Deleted)) { where += " and deltag=@deltag"; ps.Add(EditionParam("@deltag", qu.Deleted)); }
            if (!string.IsNullOrEmpty(qu.BeginDate)) { where += " and upimgcreatetime>=@BeginDate"; ps.Add(EditionParam("@BeginDate", qu.BeginDate)); }
            if (!string.IsNullOrEmpty(qu.EndDate)) { where += " and upimgcreatetime<=@EndDate"; ps.Add(EditionParam("@EndDate", qu.EndDate.Trim().Length <= 10 ? qu.EndDate.Trim() + " 23:59:59" : qu.EndDate)); }
            return EditionPage(DBName, "*", "belrator_upimage" + where, "upimgcreatetime desc", (Math.Max(page, 1) - 1) * pageSize, pageSize, ref count, ps);
        }

        /// <summary>The image rows (belrator_upimage) whose column equals contion, newest first.</summary>
        private static DataTable EditionImagesBy(string column, string contion, string DbName)
        {
            string sql = "select * from belrator_upimage";
            List<SqlParameter> ps = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(contion))
            {
                sql += " where " + column + "=@value";
                ps.Add(EditionParam("@value", contion));
            }
            return EditionQuery(DbName, sql + " order by upimgcreatetime desc", ps.ToArray());
        }

        protected DataTable EditionGetDataByCus(string contion, string DbName)
        {
            return EditionImagesBy("btid", contion, DbName);
        }

        protected DataTable EditionGetDataByEmp(string contion, string DbName)
        {
            return EditionImagesBy("detacode", contion, DbName);
        }

        protected DataTable EditionGetDataByImgType(string contion, string DbName)
        {
            return EditionImagesBy("FCtypeid", contion, DbName);
        }

        /// <summary>The images uploaded on the day contion (yyyy-MM-dd).</summary>
        protected DataTable EditionGetDataByDate(string contion, string DbName)
        {
            string sql = "select * from belrator_upimage";
            List<SqlParameter> ps = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(contion))
            {
                sql += " where upimgcreatetime>=@Day and upimgcreatetime<=@DayEnd";
                ps.Add(EditionParam("@Day", contion.Trim()));
                ps.Add(EditionParam("@DayEnd", contion.Trim() + " 23:59:59"));
            }
            return EditionQuery(DbName, sql + " order by upimgcreatetime desc", ps.ToArray());
        }

        /// <summary>The image types (WLT_TYPE_IMG) the GetDataByImgType filter is drawn from.</summary>
        protected DataTable EditionGetImgType(string DbName)
        {
            return EditionQuery(DbName, "select * from WLT_TYPE_IMG order by ID");
        }

        /// <summary>
        /// The visit photos of a login on one day (Belrator_Images by GenderName = login and
        /// ImageDate on aQDate); timeID narrows to one bill (BillID) and aFlag, when given, to one
        /// image kind (CName).
        /// </summary>
        protected DataTable EditionGetInOutImg(string loginID, string aQDate, string timeID, string aFlag, string DBName)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string sql = "select * from Belrator_Images where GenderName=@LoginID";
            ps.Add(EditionParam("@LoginID", loginID));
            if (!string.IsNullOrEmpty(aQDate))
            {
                sql += " and ImageDate>=@Day and ImageDate<=@DayEnd";
                ps.Add(EditionParam("@Day", aQDate.Trim()));
                ps.Add(EditionParam("@DayEnd", aQDate.Trim() + " 23:59:59"));
            }
            if (!string.IsNullOrEmpty(timeID)) { sql += " and BillID=@BillID"; ps.Add(EditionParam("@BillID", timeID)); }
            if (!string.IsNullOrEmpty(aFlag)) { sql += " and CName=@CName"; ps.Add(EditionParam("@CName", aFlag)); }
            return EditionQuery(DBName, sql + " order by ImageDate", ps.ToArray());
        }

        /// <summary>
        /// Marks the photos taken for an employee (belrator_upimage rows of detacode typeid) as
        /// imported and returns how many there were; fullName receives the employee's name.
        /// </summary>
        protected int EditionPLImportEmploee(string DBName, ref string fullName, string typeid)
        {
            DataTable employee = GetEmployeeByUserSelect(typeid, DBName);
            if (employee.Rows.Count > 0 && employee.Columns.Contains("FullName"))
                fullName = Convert.ToString(employee.Rows[0]["FullName"]);
            return EditionExecute(DBName, "update belrator_upimage set deltag=0 where detacode=@typeid", EditionParam("@typeid", typeid));
        }

        #endregion

        #region dispatch

        /// <summary>
        /// Dispatch records (WLT_DISPATCHBILL) from row start+1, length rows, newest first,
        /// filtered by bill (OtherID), bill type (OtherType), driver (DriverID) and creation time.
        /// </summary>
        protected DataTable EditionGetDispatchBill(int start, int length, ref int count, Query_DispathBillSet db, string DBName)
        {
            db = db ?? new Query_DispathBillSet();
            List<SqlParameter> ps = new List<SqlParameter>();
            string where = " where 1=1";
            if (!string.IsNullOrEmpty(db.BillID)) { where += " and OtherID=@BillID"; ps.Add(EditionParam("@BillID", db.BillID)); }
            if (!string.IsNullOrEmpty(db.BillType)) { where += " and OtherType=@BillType"; ps.Add(EditionParam("@BillType", db.BillType)); }
            if (!string.IsNullOrEmpty(db.UserID)) { where += " and DriverID=@UserID"; ps.Add(EditionParam("@UserID", db.UserID)); }
            if (!string.IsNullOrEmpty(db.CreateTime_Begin)) { where += " and CreateDate>=@Begin"; ps.Add(EditionParam("@Begin", db.CreateTime_Begin)); }
            if (!string.IsNullOrEmpty(db.CreateTime_End)) { where += " and CreateDate<=@End"; ps.Add(EditionParam("@End", db.CreateTime_End.Trim().Length <= 10 ? db.CreateTime_End.Trim() + " 23:59:59" : db.CreateTime_End)); }
            return EditionPage(DBName, "*", "WLT_DISPATCHBILL" + where, "CreateDate desc", start, length, ref count, ps);
        }

        /// <summary>
        /// The dispatch records of a driver (userid) in a time range and bill type, one page
        /// (page counted from 1); dispatchState "1" keeps the finished (FinishDate set) ones, "0"
        /// the unfinished; dispatchUnCom "1" keeps the unfinished ones whatever dispatchState says.
        /// </summary>
        protected DataTable EditionGetDetailDispatchBillList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchUnCom, ref int total, int page, int pageSize, string DBName, string dispatchBilltype)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string where = " where 1=1";
            if (!string.IsNullOrEmpty(dispatchDate_begin)) { where += " and CreateDate>=@Begin"; ps.Add(EditionParam("@Begin", dispatchDate_begin)); }
            if (!string.IsNullOrEmpty(dispatchDate_end)) { where += " and CreateDate<=@End"; ps.Add(EditionParam("@End", dispatchDate_end.Trim().Length <= 10 ? dispatchDate_end.Trim() + " 23:59:59" : dispatchDate_end)); }
            if (!string.IsNullOrEmpty(userid)) { where += " and DriverID=@UserID"; ps.Add(EditionParam("@UserID", userid)); }
            if (!string.IsNullOrEmpty(dispatchBilltype)) { where += " and OtherType=@BillType"; ps.Add(EditionParam("@BillType", dispatchBilltype)); }
            if (dispatchUnCom == "1" || dispatchState == "0")
                where += " and FinishDate is null";
            else if (dispatchState == "1")
                where += " and FinishDate is not null";
            return EditionPage(DBName, "*", "WLT_DISPATCHBILL" + where, "CreateDate desc", (Math.Max(page, 1) - 1) * pageSize, pageSize, ref total, ps);
        }

        /// <summary>
        /// Runs the dispatch of one bill: data carries BillType, BillID, DispatchTime and
        /// BillStatus (an object or its JSON text); the submission is DispatchBillPubClass's.
        /// Answers "1" when the bill was dispatched, "0" when not.
        /// </summary>
        protected string EditionGetDispatchAutoContent(object data, string LoginId, string DBName, string EditionName)
        {
            JObject json = data is string ? JObject.Parse((string)data) : JObject.FromObject(data);
            DispatchBillPubClass.SubmitBillDispatchDataModel model = new DispatchBillPubClass.SubmitBillDispatchDataModel
            {
                DbName = DBName,
                EditionName = EditionName,
                LoginID = LoginId,
                BillType = (string)json["BillType"],
                BillID = (string)json["BillID"],
                DispatchTime = (string)json["DispatchTime"],
                BillStatus = (string)json["BillStatus"]
            };
            return new DispatchBillPubClass().SubmitBillDispatchData(model) ? "1" : "0";
        }

        #endregion

        #region customers: review, extension, routes

        /// <summary>
        /// Approves a customer's change request: cusinfo (an object or its JSON text) carries the
        /// reviewed values under the names of SaveModifyBtype's parameters, which writes them.
        /// The web console lets only customer-service accounts reach this. Answers the number of
        /// rows written.
        /// </summary>
        protected string EditionToExamineCustomer(object cusinfo, string loginid, string DBName, string EditionName)
        {
            JObject c = cusinfo is string ? JObject.Parse((string)cusinfo) : JObject.FromObject(cusinfo);
            Func<string, string> v = name => (string)c[name];
            return SaveModifyBtype(v("typeid"), v("newPerson"), v("newTel"), v("newPhone"), v("newAddress"), v("btypeName"), v("btypeClass"),
                v("btypeArea"), v("Etypeid"), v("VisitDay"), v("ARCredit"), DBName).ToString();
        }

        /// <summary>
        /// Removes the extension records (Belrator_BtypeExtend) of the customers btypeid lists as the
        /// console sends them ('a','b', quotes inside doubled); count receives how many there were before.
        /// </summary>
        protected int EditionRemoveResolution(string btypeid, ref int count, string DBName)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string where = " where BtypeID in (" + EditionInList("b", EditionSplit(btypeid).Select(id => id.Trim().Trim('\'').Replace("''", "'")), ps) + ")";
            count = Convert.ToInt32(EditionScalar(DBName, "select count(1) from Belrator_BtypeExtend" + where, ps.ToArray()));
            return EditionExecute(DBName, "delete from Belrator_BtypeExtend" + where, ps.Select(p => EditionParam(p.ParameterName, p.Value)).ToArray());
        }

        /// <summary>Adds a route (T_Line: Number, Name, Comment, LineColor).</summary>
        protected int EditionNewBtypeLode(string lodeusercode, string lodename, string lodecomment, string linecolor, string DBName)
        {
            return EditionExecute(DBName, "insert into T_Line(Number,Name,Comment,LineColor) values(@Number,@Name,@Comment,@LineColor)",
                EditionParam("@Number", lodeusercode), EditionParam("@Name", lodename), EditionParam("@Comment", lodecomment), EditionParam("@LineColor", linecolor));
        }

        /// <summary>Deletes route num (T_Line.ItemID) with its customer links (LodeCus).</summary>
        protected int EditionDeleteBtypeLode(string num, string DBName)
        {
            EditionExecute(DBName, "delete from LodeCus where Lodeid=@Num", EditionParam("@Num", num));
            return EditionExecute(DBName, "delete from T_Line where ItemID=@Num", EditionParam("@Num", num));
        }

        protected int EditionUpdateBtypeLode(string lodeusercode, string lodename, string lodecomment, string num, string linecolor, string DBName)
        {
            return EditionExecute(DBName, "update T_Line set Number=@Number,Name=@Name,Comment=@Comment,LineColor=@LineColor where ItemID=@Num",
                EditionParam("@Number", lodeusercode), EditionParam("@Name", lodename), EditionParam("@Comment", lodecomment),
                EditionParam("@LineColor", linecolor), EditionParam("@Num", num));
        }

        /// <summary>
        /// The route-customer links (LodeCus with the route's and the customer's names), page
        /// counted from 1, route first then by Sort; strWhere is a route id to keep one route.
        /// </summary>
        private static DataTable EditionLodeCustomers(int page, int pagesize, ref int count, string lodeid, string DBName)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string source = "LodeCus lc left join T_Line l on l.ItemID=lc.Lodeid left join btype b on b.typeId=lc.Cusid";
            if (!string.IsNullOrEmpty(lodeid)) { source += " where lc.Lodeid=@Lodeid"; ps.Add(EditionParam("@Lodeid", lodeid)); }
            return EditionPage(DBName, "lc.*, l.Number as LodeCode, l.Name as LodeName, b.UserCode, b.FullName", source, "lc.Lodeid, lc.Sort", (Math.Max(page, 1) - 1) * pagesize, pagesize, ref count, ps);
        }

        protected DataTable EditionGetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            return EditionLodeCustomers(page, pagesize, ref count, strWhere, DBName);
        }

        protected DataTable EditionGetlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            return EditionLodeCustomers(page, pagesize, ref count, strWhere, DBName);
        }

        /// <summary>All customers of route strWhere (an id; empty: all routes), in Sort order.</summary>
        protected DataTable EditionGetCustomeresByLode(string strWhere, string DBName)
        {
            int count = 0;
            return EditionLodeCustomers(1, int.MaxValue - 1, ref count, strWhere, DBName);
        }

        /// <summary>Removes customer link num (LodeCus.ID) from route lodeid.</summary>
        protected int EditionDelCusLode(string num, string lodeid, string DBName)
        {
            return EditionExecute(DBName, "delete from LodeCus where ID=@Num and Lodeid=@Lodeid", EditionParam("@Num", num), EditionParam("@Lodeid", lodeid));
        }

        /// <summary>
        /// Copies the customers of the routes in linenums (comma-separated route ids) to the
        /// routes of employee etypeid named in str (comma-separated route ids, matched by
        /// position); answers the number of links written.
        /// </summary>
        protected int EditionCopyeCustomerLodes(string etypeid, string str, string linenums, string DBName)
        {
            string[] from = EditionSplit(linenums);
            string[] to = EditionSplit(str);
            int rows = 0;
            for (int i = 0; i < from.Length && i < to.Length; i++)
            {
                rows += EditionExecute(DBName, "insert into LodeCus(Lodeid,Cusid,Sort,Etypeid) select @To,Cusid,Sort,@Etypeid from LodeCus where Lodeid=@From",
                    EditionParam("@To", to[i].Trim()), EditionParam("@Etypeid", etypeid), EditionParam("@From", from[i].Trim()));
            }
            return rows;
        }

        /// <summary>
        /// Moves customer link num (sort position sort) of route lodeid one place up (operation
        /// "up") or down, swapping Sort with its neighbour; answers the rows changed.
        /// </summary>
        protected int EditionUpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            bool up = string.Equals(operation, "up", StringComparison.OrdinalIgnoreCase) || operation == "0";
            string neighbour = up
                ? "select ID,Sort from LodeCus where Lodeid=@Lodeid and Sort<@Sort order by Sort desc"
                : "select ID,Sort from LodeCus where Lodeid=@Lodeid and Sort>@Sort order by Sort";
            DataTable next = EditionQuery(DBName, neighbour, EditionParam("@Lodeid", lodeid), EditionParam("@Sort", sort));
            if (next.Rows.Count == 0)
                return 0;
            int rows = EditionExecute(DBName, "update LodeCus set Sort=@Sort where ID=@ID", EditionParam("@Sort", sort), EditionParam("@ID", next.Rows[0]["ID"]));
            return rows + EditionExecute(DBName, "update LodeCus set Sort=@Sort where ID=@ID", EditionParam("@Sort", next.Rows[0]["Sort"]), EditionParam("@ID", num));
        }

        /// <summary>For each customer id: the customer's id and name and its route's id and name.</summary>
        protected DataTable EditionGetBtypeLine_BtypeID(string[] BtypeIDs, string DBName)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string list = EditionInList("b", BtypeIDs, ps);
            return EditionQuery(DBName, "select b.typeId as BtypeID, b.FullName as BtypeName, l.ItemID as LodeID, l.Name as LodeName from btype b"
                + " left join LodeCus lc on lc.Cusid=b.typeId left join T_Line l on l.ItemID=lc.Lodeid where b.typeId in (" + list + ")", ps.ToArray());
        }

        #endregion

        #region visits and visit plans

        /// <summary>The customers of simple visit plan customerid (its SimpleCallPlanningDetailList).</summary>
        protected DataTable EditionGetSimpleCustomeres(string customerid, string DBName)
        {
            return GetSimpleCallPlanningDetailList(customerid, DBName);
        }

        /// <summary>The customers chosen before for plan billid, customerid left out.</summary>
        protected DataTable EditionGetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            DataTable all = GetNewSimpleCallPlanningList(billid, DBName);
            if (string.IsNullOrEmpty(customerid))
                return all;
            DataTable result = all.Clone();
            string idColumn = all.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .FirstOrDefault(n => string.Equals(n, "customerid", StringComparison.OrdinalIgnoreCase) || string.Equals(n, "StoreID", StringComparison.OrdinalIgnoreCase));
            foreach (DataRow row in all.Rows)
            {
                if (idColumn == null || Convert.ToString(row[idColumn]) != customerid)
                    result.ImportRow(row);
            }
            return result;
        }

        /// <summary>
        /// Visit records (Belrator_userSign) of a login in a date range, page counted from 1,
        /// newest first.
        /// </summary>
        protected DataTable EditionGetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string where = " where 1=1";
            if (!string.IsNullOrEmpty(userid)) { where += " and LoginID=@LoginID"; ps.Add(EditionParam("@LoginID", userid)); }
            if (!string.IsNullOrEmpty(begindate)) { where += " and SignDate>=@Begin"; ps.Add(EditionParam("@Begin", begindate)); }
            if (!string.IsNullOrEmpty(enddate)) { where += " and SignDate<=@End"; ps.Add(EditionParam("@End", enddate.Trim().Length <= 10 ? enddate.Trim() + " 23:59:59" : enddate)); }
            return EditionPage(DBName, "*", "Belrator_userSign" + where, "SignDate desc", (Math.Max(page, 1) - 1) * pagesize, pagesize, ref count, ps);
        }

        /// <summary>
        /// The customers of visit plan billid (its GetCallPlanningDetailList), state "1" keeping
        /// the visited ones (a non-empty SignDate or VisitDate), "0" the others.
        /// </summary>
        protected DataTable EditionGetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string DBName)
        {
            DataTable all = GetCallPlanningDetailList(page, pagesize, ref count, billid, DBName);
            string dateColumn = all.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .FirstOrDefault(n => string.Equals(n, "SignDate", StringComparison.OrdinalIgnoreCase) || string.Equals(n, "VisitDate", StringComparison.OrdinalIgnoreCase));
            if (dateColumn == null || (state != "0" && state != "1"))
                return all;
            DataTable result = all.Clone();
            foreach (DataRow row in all.Rows)
            {
                bool visited = !string.IsNullOrEmpty(Convert.ToString(row[dateColumn]));
                if (visited == (state == "1"))
                    result.ImportRow(row);
            }
            return result;
        }

        /// <summary>
        /// Sign-in records (Belrator_userSign) farther from the customer than allowed: Accuracy
        /// between minAccuracy and maxAccuracy (when given), by login, employee, customer, sign
        /// type and time; page counted from 1.
        /// </summary>
        protected DataTable EditionGetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy, string signType, string SysType)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string where = " where 1=1";
            Action<string, string, string> eq = (column, name, value) =>
            {
                if (string.IsNullOrEmpty(value)) return;
                where += " and " + column + "=" + name;
                ps.Add(EditionParam(name, value));
            };
            eq("LoginID", "@LoginID", loginid);
            eq("EtypeID", "@EtypeID", EtypeId);
            eq("BTypeID", "@BTypeID", BtypeId);
            eq("SignTypeID", "@SignTypeID", signType);
            eq("SysType", "@SysType", SysType);
            if (!string.IsNullOrEmpty(BeginTime)) { where += " and SignDate>=@Begin"; ps.Add(EditionParam("@Begin", BeginTime)); }
            if (!string.IsNullOrEmpty(EndTime)) { where += " and SignDate<=@End"; ps.Add(EditionParam("@End", EndTime.Trim().Length <= 10 ? EndTime.Trim() + " 23:59:59" : EndTime)); }
            if (!string.IsNullOrEmpty(minAccuracy)) { where += " and Accuracy>=@MinAccuracy"; ps.Add(EditionParam("@MinAccuracy", Convert.ToDecimal(minAccuracy))); }
            if (!string.IsNullOrEmpty(maxAccuracy)) { where += " and Accuracy<=@MaxAccuracy"; ps.Add(EditionParam("@MaxAccuracy", Convert.ToDecimal(maxAccuracy))); }
            return EditionPage(DBName, "*", "Belrator_userSign" + where, "SignDate desc", (Math.Max(page, 1) - 1) * pagesize, pagesize, ref count, ps);
        }

        /// <summary>
        /// Imports a monthly sales plan: each row of dt is written to SalesPlan, its columns
        /// named by plan (rows of Excel caption, SalesPlan column), with the importing login
        /// (LoginID) and the edition; answers the rows written.
        /// </summary>
        protected int EditionExcelCallPlanning(DataTable plan, DataTable dt, string loginid, string EditionName, string DBName)
        {
            if (plan == null || dt == null || plan.Columns.Count < 2)
                return 0;
            List<Tuple<string, string>> map = plan.Rows.Cast<DataRow>()
                .Select(r => Tuple.Create(Convert.ToString(r[0]), Convert.ToString(r[1])))
                .Where(m => dt.Columns.Contains(m.Item1) && !string.IsNullOrWhiteSpace(m.Item2) && m.Item2.All(ch => char.IsLetterOrDigit(ch) || ch == '_'))
                .ToList();
            if (map.Count == 0)
                return 0;
            string sql = "insert into SalesPlan(" + string.Join(",", map.Select(m => m.Item2)) + ",LoginID,EditionName) values("
                + string.Join(",", map.Select((m, i) => "@c" + i)) + ",@LoginID,@EditionName)";
            int rows = 0;
            foreach (DataRow row in dt.Rows)
            {
                List<SqlParameter> ps = map.Select((m, i) => EditionParam("@c" + i, row[m.Item1])).ToList();
                ps.Add(EditionParam("@LoginID", loginid));
                ps.Add(EditionParam("@EditionName", EditionName));
                rows += EditionExecute(DBName, sql, ps.ToArray());
            }
            return rows;
        }

        #endregion

        #region users, staff and settings

        /// <summary>
        /// Adds (OperationType "add" or "0") or updates (by LoginID) a web user in WLT_Sys_User,
        /// one column per parameter; answers the rows written.
        /// </summary>
        protected int EditionNewOrUpdateUser(string OperationType, int SysType, string LoginCode, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName, string LimitGroupID, string LimitAutoSync, string empid, string empname, string defstockin, string defstockinname, string defstockout, string defstockoutname, string begintime, string endtime, string defstockmove, string defstockmovename, string distribution)
        {
            Dictionary<string, object> values = new Dictionary<string, object>
            {
                { "SysType", SysType }, { "LoginCode", LoginCode }, { "LoginName", LoginName }, { "PassWord", PassWord },
                { "empore", empore }, { "loginset", loginset }, { "Comment", Comment }, { "LimitGroupID", LimitGroupID },
                { "LimitAutoSync", LimitAutoSync }, { "empid", empid }, { "empname", empname }, { "defstockin", defstockin },
                { "defstockinname", defstockinname }, { "defstockout", defstockout }, { "defstockoutname", defstockoutname },
                { "begintime", begintime }, { "endtime", endtime }, { "defstockmove", defstockmove },
                { "defstockmovename", defstockmovename }, { "distribution", distribution }
            };
            List<SqlParameter> ps = values.Select(kv => EditionParam("@" + kv.Key, kv.Value)).ToList();
            ps.Add(EditionParam("@LoginID", LoginID));
            bool add = string.Equals(OperationType, "add", StringComparison.OrdinalIgnoreCase) || OperationType == "0";
            string sql = add
                ? "insert into WLT_Sys_User(LoginID," + string.Join(",", values.Keys) + ") values(@LoginID," + string.Join(",", values.Keys.Select(k => "@" + k)) + ")"
                : "update WLT_Sys_User set " + string.Join(",", values.Keys.Select(k => k + "=@" + k)) + " where LoginID=@LoginID";
            return EditionExecute(DBName, sql, ps.ToArray());
        }

        /// <summary>
        /// Adds (Operation "add") or removes (any other) the logins to automatic check-in
        /// (Belrator_AutoCheckInPerson: LoginID, LoginName); answers the rows changed.
        /// </summary>
        protected int EditionUpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            int rows = 0;
            bool add = string.Equals(Operation, "add", StringComparison.OrdinalIgnoreCase);
            for (int i = 0; LoginID != null && i < LoginID.Length; i++)
            {
                string name = LoginName != null && i < LoginName.Length ? LoginName[i] : null;
                rows += add
                    ? EditionExecute(DBName, "insert into Belrator_AutoCheckInPerson(LoginID,LoginName) select @LoginID,@LoginName where not exists(select 1 from Belrator_AutoCheckInPerson where LoginID=@LoginID)",
                        EditionParam("@LoginID", LoginID[i]), EditionParam("@LoginName", name))
                    : EditionExecute(DBName, "delete from Belrator_AutoCheckInPerson where LoginID=@LoginID", EditionParam("@LoginID", LoginID[i]));
            }
            return rows;
        }

        /// <summary>Saves the staff of the attendance list (Belrator_AttendancePerson), once each.</summary>
        protected int EditionSavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            int rows = 0;
            for (int i = 0; LoginID != null && i < LoginID.Length; i++)
            {
                string name = LoginName != null && i < LoginName.Length ? LoginName[i] : null;
                rows += EditionExecute(DBName, "insert into Belrator_AttendancePerson(LoginID,LoginName) select @LoginID,@LoginName where not exists(select 1 from Belrator_AttendancePerson where LoginID=@LoginID)",
                    EditionParam("@LoginID", LoginID[i]), EditionParam("@LoginName", name));
            }
            return rows;
        }

        /// <summary>
        /// Adds the employees empids (comma-separated employee ids) to the attendance list under
        /// their names; answers the rows written.
        /// </summary>
        protected int EditionImportEmployee(string empids, string DBName)
        {
            DataTable employees = GetEmployeeByUserSelect(empids, DBName);
            string[] ids = employees.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["typeId"])).ToArray();
            string[] names = employees.Columns.Contains("FullName") ? employees.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["FullName"])).ToArray() : new string[ids.Length];
            return SavePersonData(ids, names, DBName);
        }

        /// <summary>Saves each "name=value" (or "name|value") pair by SaveSetting(name, value).</summary>
        protected bool EditionSaveSetting(string DBName, string[] setData)
        {
            bool all = true;
            foreach (string item in setData ?? new string[0])
            {
                int split = item.IndexOfAny(new[] { '=', '|' });
                if (split <= 0)
                    continue;
                all &= SaveSetting(DBName, item.Substring(0, split).Trim(), item.Substring(split + 1));
            }
            return all;
        }

        #endregion

        #region reports

        /// <summary>
        /// The GetPunchListByUser list without paging: its first page of a million rows (a size
        /// that keeps the editions' row arithmetic clear of overflow).
        /// </summary>
        protected DataTable EditionGetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string teamid, string DBName)
        {
            int recordCount = 0;
            return GetPunchListByUser(aLoginID, aStrDate, aEndDate, aType, 1000000, 1, ref recordCount, order, teamid, DBName);
        }

        /// <summary>The alarm settings of customer btypeid (CheckCusPtypeAlarmSet) for product ptypeid.</summary>
        protected DataTable EditionGetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            DataTable all = CheckCusPtypeAlarmSet(btypeid, DBName);
            string column = all.Columns.Cast<DataColumn>().Select(c => c.ColumnName).FirstOrDefault(n => string.Equals(n, "ptypeid", StringComparison.OrdinalIgnoreCase));
            if (column == null || string.IsNullOrEmpty(ptypeid))
                return all;
            DataTable result = all.Clone();
            foreach (DataRow row in all.Rows)
            {
                if (Convert.ToString(row[column]) == ptypeid)
                    result.ImportRow(row);
            }
            return result;
        }

        /// <summary>The lines (VIEW_SaleD) of sale bill billid, for the price report's detail.</summary>
        protected DataTable EditionGetSaleReportPriceDetail(string billid, string DbName)
        {
            return EditionQuery(DbName, "select d.* from VIEW_SaleD d where d.BillGUID=@BillID", EditionParam("@BillID", billid));
        }

        /// <summary>
        /// Sales by brand (showtype "0") or by product class (other): quantity (Number) and amount
        /// (Total) of the sale lines (VIEW_SaleD of VIEW_Sale bills) in a date range, for a
        /// customer, a salesman and a route (LodeCus), under product class parid; dotype "1"
        /// counts returns (negative quantities) only, "0" sales only.
        /// </summary>
        protected DataTable EditionGetSaleDataTableList(string begindate, string enddate, string btypeid, string loginid, string lode, string showtype, string parid, string dotype, string DBName)
        {
            List<SqlParameter> ps = new List<SqlParameter>();
            string group = showtype == "0" ? "p.Brand" : "p.ParID";
            string sql = "select " + group + " as GroupID, sum(d.Number) as Qty, sum(d.Total) as Total from VIEW_SaleD d join VIEW_Sale c on c.GUID=d.BillGUID"
                + " left join ptype p on p.typeId=d.GoodsGUID where 1=1";
            if (!string.IsNullOrEmpty(begindate)) { sql += " and c.billdate>=@Begin"; ps.Add(EditionParam("@Begin", begindate)); }
            if (!string.IsNullOrEmpty(enddate)) { sql += " and c.billdate<=@End"; ps.Add(EditionParam("@End", enddate.Trim().Length <= 10 ? enddate.Trim() + " 23:59:59" : enddate)); }
            if (!string.IsNullOrEmpty(btypeid)) { sql += " and c.BtypeID=@BtypeID"; ps.Add(EditionParam("@BtypeID", btypeid)); }
            if (!string.IsNullOrEmpty(loginid)) { sql += " and c.BillEmployeeID=@LoginID"; ps.Add(EditionParam("@LoginID", loginid)); }
            if (!string.IsNullOrEmpty(lode)) { sql += " and c.BtypeID in (select Cusid from LodeCus where Lodeid=@Lode)"; ps.Add(EditionParam("@Lode", lode)); }
            if (!string.IsNullOrEmpty(parid)) { sql += " and p.ParID=@ParID"; ps.Add(EditionParam("@ParID", parid)); }
            if (dotype == "1") sql += " and d.Number<0";
            else if (dotype == "0") sql += " and d.Number>=0";
            return EditionQuery(DBName, sql + " group by " + group + " order by " + group, ps.ToArray());
        }

        #endregion

        #region customer-app users

        /// <summary>
        /// The customer-app users (WltKh_User) of one page (Page counted from 1): by customer name,
        /// mobile, contact person and team.
        /// </summary>
        protected DataTable EditionGetKHTUser(GetKHTUserModel data, ref int Total, string DBName)
        {
            data = data ?? new GetKHTUserModel();
            List<SqlParameter> ps = new List<SqlParameter>();
            string where = " where 1=1";
            Action<string, string> like = (column, value) =>
            {
                if (string.IsNullOrEmpty(value)) return;
                where += " and " + column + " like @" + column;
                ps.Add(EditionParam("@" + column, "%" + value.Trim() + "%"));
            };
            like("BtypeName", data.BtypeName);
            like("Mobile", data.Mobile);
            like("Person", data.Person);
            if (!string.IsNullOrEmpty(data.UserTeam)) { where += " and UserTeam=@UserTeam"; ps.Add(EditionParam("@UserTeam", data.UserTeam)); }
            if (!string.IsNullOrEmpty(data.StypeID)) { where += " and StypeID=@StypeID"; ps.Add(EditionParam("@StypeID", data.StypeID)); }
            return EditionPage(DBName, "*", "WltKh_User" + where, "BtypeName", (Math.Max(data.Page, 1) - 1) * data.PageSize, data.PageSize, ref Total, ps);
        }

        /// <summary>
        /// Makes customer-app users (WltKh_User) of the customers btypeids (comma-separated): one
        /// per customer with a mobile number not yet used; sameMobile receives the customers whose
        /// mobile is taken, noMobile how many have none. Answers the number of users made.
        /// </summary>
        protected string EditionImportKHTUser(string BtypeID, string WeChatAppID, ref string sameMobile, ref int noMobile, string Registcode, string ZTCode, string DBName)
        {
            DataTable customers = GetBTypeByUserSelect(BtypeID, DBName);
            List<string> taken = new List<string>();
            int made = 0;
            foreach (DataRow row in customers.Rows)
            {
                string mobile = customers.Columns.Contains("Mobile") ? Convert.ToString(row["Mobile"]).Trim() : "";
                string name = customers.Columns.Contains("FullName") ? Convert.ToString(row["FullName"]) : "";
                if (mobile.Length == 0)
                {
                    noMobile++;
                    continue;
                }
                if (Convert.ToInt32(EditionScalar(DBName, "select count(1) from WltKh_User where Mobile=@Mobile", EditionParam("@Mobile", mobile))) > 0)
                {
                    taken.Add(name);
                    continue;
                }
                made += EditionExecute(DBName, "insert into WltKh_User(BtypeID,BtypeName,Mobile,WeChatAppID,Registcode,ZTCode) values(@BtypeID,@BtypeName,@Mobile,@WeChatAppID,@Registcode,@ZTCode)",
                    EditionParam("@BtypeID", row["typeId"]), EditionParam("@BtypeName", name), EditionParam("@Mobile", mobile),
                    EditionParam("@WeChatAppID", WeChatAppID), EditionParam("@Registcode", Registcode), EditionParam("@ZTCode", ZTCode));
            }
            sameMobile = string.Join(",", taken);
            return made.ToString();
        }

        #endregion
    }
}

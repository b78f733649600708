/*
 * Writes barcode bindings and update tags to the database, checks approvals and settings, and
 * issues new user codes. PEntryCode and PUnitEntryCodeS both build a list of SQL statements and
 * send it in one CmdExcuteSqlList call. Each list starts with a leading statement, then adds one
 * bind statement per non-empty barcode in every region. PUnitEntryCodeS also drops barcodes that
 * IsPtypeEntryCode rejects, and ends its list with one more statement. The other methods each run
 * a single query, statement or stored procedure against the connection named by DbName.
 */
using Model.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// 生成Sql语句进行批量最新条码绑定，供PTypeRoot调用
        /// </summary>
        protected void PEntryCode(PTypeRootObject Model)
        {
            // Nothing runs until the whole list is passed to CmdExcuteSqlList at the end, so the
            // statements run in the order they are added here.
            List<string> sqllist = new List<string>();

            // This statement is added before any bind statement, so it runs ahead of all of them
            // in the batch.
            sqllist.Add(string.Format("ERPA8Top_98_3_PTypeRoot_qry_DelSql", Model.PheadVar, dbo));

            //按BarCode进行循环,

            for (int i = 0; i < Model.BarCodes.Count; i += 1)
            {


                //++拆解每个BarCode.region
                foreach (var barCodeData in Model.BarCodes[i].region)
                {

                    //++调取每个BarCode.region的值
                    if (!string.IsNullOrEmpty(barCodeData.Barcode))
                    {
                        //向SqlList添加解析模板--最新条码绑定
                        sqllist.Add(string.Format("ERPA8Top_98_3_PTypeRoot_qry_BsLastBind", Model.PheadVar, SqlSafe(barCodeData.Barcode), SqlSafe(Model.BarCodes[i].bindBarcode)));
                    }
                }

            }

            // Every bind pairs a region barcode with its group's bindBarcode. Null or empty
            // barcodes were skipped, so a group whose regions are all empty adds nothing.
            int b = CmdExcuteSqlList(Source.GetConn(Model.DbName), sqllist);
        }

        /// <summary>
        /// 判断是否为产品条码
        /// </summary>
        private bool IsPtypeEntryCode(string DbName, string EditionName, string BarCode, string Ptypeid)
        {
            bool b = true;
            // Ptypeid and BarCode are passed through SqlSafe before they are formatted into the
            // query text.
            string ptypeRes = string.Format("ERPA8Top_98_3_qry_Ptypebarcodeid", SqlSafe(Ptypeid), SqlSafe(BarCode));
            // The result is inverted. Any returned row gives false, and no rows gives true, so the
            // caller binds only barcodes this query does not find.
            if (QueryDbTable(Source.GetConn(DbName), ptypeRes).Rows.Count > 0)
            {
                b = false;
            }
            else
            {
                b = true;
            }
            return b;
        }

        /// <summary>
        /// 生成Sql语句进行批量最新条码绑定，供PUnitRoot和PManRoot调用
        /// </summary>
        protected void PUnitEntryCodeS(List<UnitList> unitList, string DbName, string EditionName, string ptypeId)
        {
            List<string> sqllist = new List<string>();
            // This value is set again for each barcode inside the loop, so one barcode's operate
            // type never carries over to the next.
            string operatetype = "CommonEditScan";

            sqllist.Add(string.Format("ERPA8Top_98_3_PUnitRoot_qry_DelSql", SqlSafe(ptypeId), dbo));

            //按BarCode进行循环
            for (int i = 0; i < unitList.Count; i += 1)
            {


                //拆解每个BarCode.region
                foreach (var barCodeData in unitList[i].region)
                {

                    //调取每个BarCode.region的值
                    if (!string.IsNullOrEmpty(barCodeData.Barcode))
                    {
                        // Only the exact string "ManualInput" counts. Any other value, including
                        // null or a different case, gives "CommonEditScan".
                        if (barCodeData.operateType == "ManualInput") operatetype = "ManualInput";
                        else operatetype = "CommonEditScan";
                        // This check queries the database at once, while the batch runs only at
                        // the end. So each check sees the data as it was before the leading
                        // statement and any earlier binds in this batch.
                        if (IsPtypeEntryCode(DbName, EditionName, barCodeData.Barcode, ptypeId))
                        {
                            //向SqlList添加解析模板--最新条码绑定
                            sqllist.Add(string.Format("ERPA8Top_98_3_PUnitRoot_qry_BsLastBind", SqlSafe(ptypeId), SqlSafe(unitList[i].unitBarcode), SqlSafe(barCodeData.Barcode), operatetype));
                        }
                    }
                }

            }
            //向SqlList添加解析模板--先删除BarCodesTheDay
            sqllist.Add(string.Format("ERPA8Top_98_3_PUnitRoot_qry_BarCodesTheDayDelSql", SqlSafe(ptypeId)));



            // The list holds the leading statement first, then the accepted binds, then the
            // BarCodesTheDay statement last. It all runs in a single call.
            int b = CmdExcuteSqlList(Source.GetConn(DbName), sqllist);
        }

        /// <summary>
        /// 新增用户码
        /// </summary>
        public string NewUserCode(String DbName)
        {
            string NewUserCodes = "";
            string UserCodes = "";
            bool b = true;
            // The loop asks GetNewUserCode for a candidate with the prefix argument "UB13" and
            // repeats while the check query returns any row. It stops at the first candidate that
            // returns none.
            do
            {
                UserCodes = GetNewUserCode(DbName, "UB13");
                NewUserCodes = string.Format("ERPA8Top_98_3_qry_NewUserCode", UserCodes, dbo);
                if (QueryDbTable(Source.GetConn(DbName), NewUserCodes).Rows.Count > 0)
                {
                    b = true;
                }
                else
                {
                    b = false;
                }

            } while (b);
            return UserCodes;
        }
        /// <summary>
        /// 更新产品基础资料界面新增后更新标签
        /// </summary>
        /// <param name="DbName">数据源名称</param>
        public void UpdatePtypeUpdateTag(string DbName, string typeid)
        {
            string sql = string.Format("ERPA8Top_98_3_qry_PtypeUpdateTag", SqlSafe(typeid));
            int xiugai = CmdExcuteSql(Source.GetConn(DbName), sql);
        }

        /// <summary>
        /// 更新客户基础资料界面新增后更新标签
        /// </summary>
        public void UpdateBtypeUpdateTag(String DbName, string typeid)
        {
            string sql = string.Format("ERPA8Top_98_3_qry_BtypeUpdateTag", SqlSafe(typeid));
            try
            {
                // The using block disposes the context even when Execute throws, and the exception
                // still reaches the caller.
                using (var db = ConnHelper.GetDbContext(DbName))
                {
                    db.Execute(sql);
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// 修改 rootsubitem 的isserver 字段 1
        /// </summary>
        public string UpdateIsService(String DbName, string ParId)
        {
            string back = "";
            using (var db = ConnHelper.GetDbContext(DbName))
            {

                // The procedure result is read as a single string. back stays "" only if execution
                // never assigns it.
                back = db.ExecuteSingle<string>("", "ERPA8Top_98_3_UpdateIsService", new ParamValue<string>(ParId));

            }
            return back;
        }

        /// <summary>
        /// 页面是否设置通过的基础检查
        /// </summary>
        public override DataTable GetCheckPhoneBType(GetCheckPhoneBTypeObject back)
        {

            string[] Cmds = new string[7];
            Cmds[0] = "recalculatePlanOrder";
            Cmds[1] = back.acttype;
            Cmds[2] = "recalculateCurDatePlanOrder";
            Cmds[3] = back.acttype;
            Cmds[4] = "PushMesInterface";
            Cmds[5] = back.acttype;
            Cmds[6] = "ERPA8Top_98_3_qry_GetCheckPhoneBTypecano";

            // The seven parts are joined in array order, with acttype placed after each of the
            // first three fixed parts.
            string sql = string.Concat(Cmds);
            return QueryDbTable(Source.GetConn(back.DbName), SqlSafe(sql), new DataTable());
        }

        /// <summary>
        /// 获取业务员审核信息（目前无法判定是否是业务员审核，所以附带将所有审核信息都返回了）
        /// </summary>
        public override DataTable IsNoApproved(GetApprovedRootObject model)
        {
            DataTable dt = new DataTable();
            // Equals is called on PhoneCheckGetReData, so a null value throws
            // NullReferenceException instead of falling through to the base method.
            if (model.PhoneCheckGetReData.Equals("0"))
            {
                IDataParameter[] para = new IDataParameter[12];
                para[0] = CreateParam("typeid", model.Typeid);
                para[1] = CreateParam("vname", model.vName);
                para[2] = CreateParam("aims", model.aims);
                para[3] = CreateParam("company", model.Company);
                para[4] = CreateParam("bustype", model.Bustype);
                para[5] = CreateParam("bustypename", model.Bustypename);
                para[6] = CreateParam("remark", model.Remark);
                para[7] = CreateParam("SaveMan", model.SaveMan);
                para[8] = CreateParam("SaveDate", model.SaveDate);
                para[9] = CreateParam("state", model.State);
                para[10] = CreateParam("auditlevel", model.AuditLevel);
                // UserID is always sent as the fixed value "ADmin", whatever the caller's user is.
                para[11] = CreateParam("UserID", "ADmin");

                return QueryDbTable(Source.GetConn(model.DbName), "ERPA8Top_98_3_ApprovedInto", para, dt);
            }
            else
            {
                // Any value other than "0" goes to the base class behaviour unchanged.
                return base.IsNoApproved(model);
            }
        }
    }
}

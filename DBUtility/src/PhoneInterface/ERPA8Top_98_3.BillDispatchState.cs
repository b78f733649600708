/*
 * Updates a dispatch bill's state and notifies the people involved; separately, it lists VIP card
 * types. The dispatch path only acts when the sign read for the request's MID equals one resource
 * value. It then reads two recipient tables and runs one of those queries again as a stored
 * procedure. Next it executes an update inside a transaction, and when rows change it merges
 * messages and sends two dispatch notices.
 */
using System;
using System.Data;
using System.Web;
using Holders;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{

    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {

        /// <summary>
        /// Each database context opened here is disposed in a finally block. A failed update is
        /// rolled back and rethrown, so no message is merged or sent.
        /// </summary>
        public override void UpdateBIllDispatchState(GetDispatchBillListModel model)
        {
            string sql2 = string.Empty;
            DataTable table = new DataTable();
            DataTable dt = new DataTable();
            DataTable dtt = new DataTable();
            string sql = "";
            string sql1 = "";
            string name = StringResources.GetString(209560);
            // The name spliced into all three SQL texts switches to a second resource value when
            // Uid matches a fixed resource value.
            if (model.Uid == StringResources.GetString(24413))
            {
                name = StringResources.GetString(209706);
            }
            string forerpaappsomesigns = PhoneInterfaceDBUtility.GetForERPAAppSomeSigns(this, model.MID);
            string sysflag = forerpaappsomesigns;
            string text = sysflag;
            if (text == StringResources.GetString(581256))
            {
                string[] spName = new string[]
                {
                    StringResources.GetString(5023977),
                    name,
                    StringResources.GetString(5024985),
                    model.BID,
                    StringResources.GetString(5026593)
                };
                sql = string.Format(String.Concat(spName));
                dt = DataControlPhoneInterfaceDBUtility.GetDataSet(this, sql, model.MID);
                string[] spName2 = new string[]
                {
                    StringResources.GetString(5026927),
                    name,
                    StringResources.GetString(5027957),
                    model.BID,
                    StringResources.GetString(5026593)
                };
                sql1 = string.Format(String.Concat(spName2));
                dtt = DataControlPhoneInterfaceDBUtility.GetDataSet(this, sql1, model.MID);
                // sql1 runs a second time here, as a stored procedure on a fresh context. These
                // rows, not dtt, drive the MergeMessage loop below.
                DbContext dbContext = DbHelperFactory.CreateDBHelper(ResponseContext.Instance.GetPRODDEV_Node(), model.MID);
                try
                {
                    int? num = default(int?);
                    table = dbContext.DataTable(sql1, null, null, num, CommandType.StoredProcedure);
                }
                finally
                {
                    if (dbContext != null)
                    {
                        dbContext.Dispose();
                    }
                }
                string[] spName3 = new string[]
                {
                    StringResources.GetString(5029265),
                    name,
                    StringResources.GetString(5030095),
                    model.BID,
                    StringResources.GetString(5030857),
                    name,
                    StringResources.GetString(5031969),
                    model.BID,
                    StringResources.GetString(5032671)
                };
                sql2 = string.Format(string.Concat(spName3));
            }
            // When the sign did not match, sql2 is still empty, and the method returns without
            // updating or sending anything.
            if (string.IsNullOrEmpty(sql2))
            {
                return;
            }

            bool flag = true;
            DbContext updateContext = DbHelperFactory.CreateDBHelper(ResponseContext.Instance.GetPRODDEV_Node(), model.MID);
            try
            {
                try
                {
                    updateContext.BeginTransaction();
                    // UserCode goes in as a parameter object. flag is true only when at least one
                    // row changes, and it gates all the messaging below.
                    flag = updateContext.Execute(sql2, new { UserCode = model.UserCode }, updateContext.Transaction, null, null) > 0;
                    updateContext.Commit();
                }
                catch (Exception)
                {
                    if (updateContext.InTransaction)
                    {
                        updateContext.Rollback();
                    }
                    throw;
                }

                if (flag)
                {

                    foreach (DataRow dr in table.Rows)
                    {
                        // Each stored-procedure row supplies the two column values handed to
                        // MergeMessage.
                        MergeMessage(model, dr[StringResources.GetString(5032811)].ToString(), dr[StringResources.GetString(119730)].ToString());
                    }

                    // Two notices with identical settings go out, one for the dt rows and one for
                    // the dtt rows. A fresh model is built for the second send.
                    SendMessageXG sendMessageXG = new SendMessageXG();
                    SendMessageXG.SendMessageDispatchModel send = new SendMessageXG.SendMessageDispatchModel();
                    send.MID = model.MID;
                    send.GID = model.FactoryID;
                    send.billType = "";
                    send.BID = model.BID;
                    send.Mold = BaseServerName.GetBaseServerName(model.MID, "2000", model.FactoryID);
                    send.SID = model.UserCode;
                    send.Type = "1";
                    sendMessageXG.SendDispatch(dt, send);
                    send = new SendMessageXG.SendMessageDispatchModel();
                    send.MID = model.MID;
                    send.GID = model.FactoryID;
                    send.billType = "";
                    send.BID = model.BID;
                    send.Mold = BaseServerName.GetBaseServerName(model.MID, "2000", model.FactoryID);
                    send.SID = model.UserCode;
                    send.Type = "1";
                    sendMessageXG.SendDispatch(dtt, send);
                }
            }
            finally
            {
                if (updateContext != null)
                {
                    updateContext.Dispose();
                }
            }

        }

        public override DataTable GetVipCardTypeList(GetGetVipCardTypeListObject m)
        {
            string vipcardtypelist = StringResources.GetString(5032836);
            // Column names pass through ModifyUserDataTableColumnName with argument 0 before the
            // table is returned.
            return ModifyUserDataTableColumnName(new NewDBHelper().GetDbContext(m.MID).Query(vipcardtypelist).ToDataTable(), 0);
        }
    }
}

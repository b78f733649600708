
/*
 * Writes the salesman's user code onto a dispatch bill's two detail tables and sends notices about
 * it, and lists VIP card types with their parent type names. UpdateBIllDispatchState gets the
 * salesman's user name and writes it to both tables. It then commits both updates in one
 * transaction, and only if a row changed it sends two messages through SendMessageXG.
 * GetVipCardTypeList runs one joined query against the database that GSBH names.
 */
using Model.JsonClass;
using System.Data;
using System.Linq;


namespace DBUtility.PhoneInterface
{
    public partial class ElvaRex_3 : BasePhoneInterface
    {
        public override void UpdateBIllDispatchState(GetDispatchBillListModel model)
        {
            var jsonData = string.Empty;

            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable tbjsonDataMsg = new DataTable();
            DataTable tbjsonDataMsg1 = new DataTable();

            var strSql = "";
            var strSql1 = "";
            var messageType = "送货单下发";
            // A cancel state switches the second message's type and text to the cancellation
            // label; any other state keeps the dispatch label.
            if (model.DownBillState.ToNumberInt() == (int)MsgSatus.取消下发送货单)
            {
                messageType = "取消送货单下发";
            }

            // The resolved name is escaped and then stored as usercode in both tables.
            var id = GetUserName(model.SalesMan);

            strSql = "update `T_Sb_DispatchBillDetail_copy1`  set `usercode`='" + id.ToEscapeSql() + "' where djid='" + model.DJID.ToEscapeSql() + "'";
            // The tables these two calls return become the recipient tables for the first and
            // second message.
            tbjsonDataMsg = MySqlDbConn.Instance.GetTableResult(strSql, model.TableName);
            strSql1 = "update `T_Sb_DispatchBillDetail`  set `usercode`='" + id.ToEscapeSql() + "',djlx='" + model.DJLX.ToEscapeSql() + "' where ID='" + model.DJID.ToEscapeSql() + "'";
            tbjsonDataMsg1 = MySqlDbConn.Instance.GetTableResult(strSql1, model.TableName);


            DbContext db = MySqlDbConn.Instance.CreateDbContext(model.TableName);
            // Both statements run in one transaction, and the summed count of affected rows
            // decides whether any message goes out, so if neither table matches the bill, no one
            // is notified.
            if (db.DbTransaction(tr =>
            {

                int a = db.ExecuteNonQuery(strSql);
                int b = db.ExecuteNonQuery(strSql1);

                return a + b;
            }) > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    UpdateDownBillMessageContent(model, dr["Usercode"].ToNoNullString(), dr["BillCode"].ToNoNullString());
                }
                SendMessageXG sendMessageXG = new SendMessageXG();
                SendMessageXG.SendMessageDispatchModel me = new SendMessageXG.SendMessageDispatchModel();
                me.DanJuBH = model.DJID;
                me.MesageTYpe = "DispatchedBill";
                me.GSBH = model.TableName;
                me.TableCode = model.TableCode;
                me.DownBillState = model.DownBillState;
                me.Message = string.Format("{0}({1})已下发,编号：{2}", model.DJLX, model.SalesMan, model.DJID);
                sendMessageXG.SendMtsgMetioned(me, tbjsonDataMsg, "");

                // A new model is built for the second message so that it carries its own type and
                // text, separate from the fixed dispatch notice.
                me = new SendMessageXG.SendMessageDispatchModel();
                me.DanJuBH = model.DJID;
                me.MesageTYpe = messageType;
                me.GSBH = model.TableName;
                me.TableCode = model.TableCode;
                me.DownBillState = model.DownBillState;
                me.Message = messageType;
                sendMessageXG.SendMtsgMetioned(me, tbjsonDataMsg1, "");

            }
        }

        /// <summary>
        /// 获取会员的可用会员类型
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public override DataTable GetVipCardTypeList(GetGetVipCardTypeListObject m)
        {
            string strWhere = "";

            // The left joins keep VIP types whose parent or pater type code has no match, giving
            // null names, and distinct removes duplicate joined rows.
            string strSql = @"select distinct a.*,b.name as fatherName,c.name as vippaterTypeName from tvip a 
left join  tvippatertype b on  a.vipParentType=b.code
left join tvippatertype c on a.vipPaterType = c.code
{0}";
            strSql = string.Format(strSql, strWhere);
            return MySqlDbConn.Instance.GetTableResult(strSql, m.GSBH);
        }


    }
}

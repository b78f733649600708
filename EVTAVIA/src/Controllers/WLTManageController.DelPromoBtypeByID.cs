/*
 * Removes partner rows from a promotion bill and picks one of two paths by a session value. When
 * the session holds a bill type, the ids come from a JSON list kept in session, are joined into a
 * formatted SQL statement and run directly. Otherwise the deletion goes through BaseInfoManage.
 */
using System;
using Newtonsoft.Json;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public System.Web.Mvc.ActionResult DelPromoBtypeByID(string btypeid, string billnumberid, string billType)
        {
            // A missing bill number or bill type is taken from session under "BillNumber" and
            // "billtype".
            if (string.IsNullOrEmpty(billnumberid)) billnumberid = Convert.ToString(EVTAVIA.LogComm.SessionHelper.Get("BillNumber"));
            if (string.IsNullOrEmpty(billType)) billType = Convert.ToString(EVTAVIA.LogComm.SessionHelper.Get("billtype"));
            // The branch is decided by the session entry "BillType", not by the billType argument.
            // When that entry is present, the caller's btypeid is replaced by ids read from
            // session.
            if (!string.IsNullOrEmpty(Convert.ToString(EVTAVIA.LogComm.SessionHelper.Get("BillType"))))
            {
                // The session key, quote, separator, property key, SQL text and reply messages all
                // come from StringResources by numeric id.
                dynamic promoList = JsonConvert.DeserializeObject(Convert.ToString(EVTAVIA.LogComm.SessionHelper.Get(StringResources.GetErrorMessage(94862))));
                string quote = StringResources.GetErrorMessage(37785);
                string separator = StringResources.GetErrorMessage(37797);
                string key = StringResources.GetErrorMessage(155339);
                btypeid = "";
                // Each entry's key value is escaped and wrapped in the quote text, with the
                // separator between entries and none after the last. An empty list leaves btypeid
                // empty.
                for (int i = 0; i < promoList.Count; i++)
                {
                    if (i == promoList.Count - 1)
                        btypeid = btypeid + (quote + EscapeSqlText(promoList[i][key].ToString()) + quote);
                    else
                        btypeid = btypeid + (quote + EscapeSqlText(promoList[i][key].ToString()) + quote + separator);
                }
                DBUtility.DbHelperSQL db = new DBUtility.DbHelperSQL(DBUtility.PubConstant.ConnectionString, this.DbName);
                string sql = StringResources.GetErrorMessage(593755);
                // The four args fill positions {0} to {3} of the resource SQL in this order: id
                // list, escaped bill number, escaped bill type, then CSName.
                object[] args = new object[4];
                args[0] = btypeid;
                args[1] = EscapeSqlText(billnumberid);
                args[2] = EscapeSqlText(billType);
                args[3] = this.CSName;
                // More than zero affected rows returns the first resource message; zero returns
                // the other.
                if (db.ExecuteSql(string.Format(sql, args)) > 0)
                {
                    return Content(StringResources.GetErrorMessage(114716));
                }
                else
                {
                    return Content(StringResources.GetErrorMessage(114725));
                }
            }
            else
            {
                // Without the session entry, BaseInfoManage deletes the given btypeid, and its
                // bool result picks between two resource messages.
                return new BaseInfoManage(this.UserInfo).DelPromoBtype(btypeid, billnumberid, this.DbName, billType, this.CSName) ? Content(StringResources.GetErrorMessage(123093)) : Content(StringResources.GetErrorMessage(123086));
            }
        }
    }
}

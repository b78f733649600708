/*
 * Waybill methods on the order-header business class. The lookups and the insert hand their
 * arguments unchanged to the shared dal instance. UpLoadBtyBcard passes the data layer's result
 * through Reply. GetUserId reads the signed-in user's id from the forms-authentication cookie of
 * the current request.
 */
using DBUtility.PhoneInterface;
using RALMEVEL.HashObject;
using Model.JsonClass;
using System;
using System.Web;
using System.Web.Security;

namespace BLL.Interface
{
    public partial class Belrator_BillIndex
    {
        public HashObject UpLoadBtyBcard(HeaderData header, ReportBodyData body)
        {
            return Reply(dal.UpLoadBtyBcard(header, body));
        }

        public bool Exists(int empNo, string waybillNumber)
        {
            return dal.Exists(empNo, waybillNumber);
        }

        public bool IsPrinted(int empNo, string waybillNumber)
        {
            return dal.IsPrinted(empNo, waybillNumber);
        }

        public int Add(int empNo, RootObject.DataInfo data, string requestType)
        {
            return dal.Add(empNo, data, requestType);
        }

        public string GetBillByEntityID_TypeIDAsDate(Guid guid, string timeYesterdayStr)
        {
            return dal.GetBillByEntityID_TypeIDAsDate(guid, timeYesterdayStr);
        }

        /// <summary>
        /// The id of the user signed in on the request being served: the UserData of its
        /// forms-authentication ticket, as the login writes it ("" when no one is signed in).
        /// </summary>
        public string GetUserId()
        {
            // HttpContext.Current is null when no request is being served, so the cookie lookup is
            // skipped there.
            HttpCookie cookie = HttpContext.Current == null ? null : HttpContext.Current.Request.Cookies[FormsAuthentication.FormsCookieName];
            if (cookie == null || string.IsNullOrEmpty(cookie.Value))
            {
                return "";
            }
            try
            {
                // FormsAuthentication.Decrypt throws on a malformed cookie value, and the catch
                // below turns that into the same empty result.
                FormsAuthenticationTicket ticket = FormsAuthentication.Decrypt(cookie.Value);
                // An expired ticket counts as signed out.
                return ticket == null || ticket.Expired ? "" : ticket.UserData ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }

    }
}

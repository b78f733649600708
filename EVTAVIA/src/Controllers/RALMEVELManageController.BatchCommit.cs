/*
 * Handles a batch request. It parses a JSON array from a request field, then for each element
 * calls a runtime-bound method on an edition-specific object, passing the element along with the
 * logged-in user's name, database name and edition name. Each element's outcome is joined into one
 * text response, prefixed by a value read from that element.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;

using System.Data.SqlClient;
using System.IO;
using System.Reflection;

using BLL;
using Model;
using DBUtility;
using System.Runtime.CompilerServices;
using DBUtility.WEBEditionName;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.VisualBasic;
using Microsoft.CSharp.RuntimeBinder;
using Singletons;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        public ActionResult BatchCommit()
        {
            // The field name comes from StringResources, and the value is parsed untyped, so its
            // shape is only checked when members are bound below.
            dynamic list = JsonConvert.DeserializeObject(this.Request[StringResources.GetErrorMessage(94862)]);
            string str = "";

            // Both call sites are created once, before the loop, and reused for every element;
            // this one reads a member of the parsed list whose value bounds the loop.
            CallSite<Func<CallSite, object, object>> countSite = CallSite<Func<CallSite, object, object>>.Create(
                Microsoft.CSharp.RuntimeBinder.Binder.GetMember(CSharpBinderFlags.None, StringResources.GetErrorMessage(152277), typeof(RALMEVELManageController),
                    new CSharpArgumentInfo[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
            // Binds a method by name at runtime; the compile-time-type flags fix the edition
            // object and the three strings, while the element's type is resolved on each call.
            CallSite<Func<CallSite, BaseWEBEditionName, object, string, string, string, object>> commitSite = CallSite<Func<CallSite, BaseWEBEditionName, object, string, string, string, object>>.Create(
                Microsoft.CSharp.RuntimeBinder.Binder.InvokeMember(CSharpBinderFlags.None, StringResources.GetErrorMessage(616449), null, typeof(RALMEVELManageController),
                    new CSharpArgumentInfo[]
                    {
                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                        CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null)
                    }));

            for (int i = 0; i < (dynamic)countSite.Target(countSite, (object)list); i++)
            {
                // The prefix joins one field of the element with a resource string.
                dynamic prefix = list[i][StringResources.GetErrorMessage(81227)] + StringResources.GetErrorMessage(616213);
                BaseWEBEditionName webEditionName = BaseWEBEditionName.GetInstance(LoginTicket.Read(this.Request).EditionName);
                object result = commitSite.Target(commitSite, webEditionName, (object)list[i], LoginTicket.Read(this.Request).UserName, LoginTicket.Read(this.Request).DbName, LoginTicket.Read(this.Request).EditionName);
                // Each outcome is followed by a resource string; with an empty list the response
                // is empty.
                str += prefix + result + StringResources.GetErrorMessage(616484);
            }
            return Content(str);
        }

    }      
}

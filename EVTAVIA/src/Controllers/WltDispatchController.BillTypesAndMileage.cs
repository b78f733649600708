/*
 * Serves dispatch lookups and mileage statistics as controller actions, most of them returning a
 * JSON-serialised WebResResult. Each action reads the caller's LoginTicket from the request to
 * choose the database or phone-interface edition. The bill-type methods run SQL through a per-call
 * DbContext that is disposed in a finally block. GetMileageStat posts a signed-style payload to an
 * external HTTP service and reshapes the reply through lazily built dynamic call sites kept in the
 * static DynamicCallSites holder. Failures are caught and reported through result.msg rather than
 * thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Singletons;
using DBUtility;
using DBUtility.PhoneInterface;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WltDispatchController : BaseController
    {
        /// <summary>
        /// Builds the bill-type query by appending one of four filter fragments to a base
        /// statement, chosen by whether the current user name matches a resource value and whether
        /// the ticket's edition matches another, then returns the rows as JSON.
        /// </summary>
        public string GetDispatchBillTypeList()
        {
            WebResResult result = new WebResResult();
            // The code starts at a failure value and is only replaced after the query succeeds, so
            // any exception leaves the failure code in the response.
            result.code = IntConstants.Get(125756);
            global::DBUtility.DbContext db;
            string where;
            string sql;
            DataTable table;
            int? timeout = null;
            try
            {
                db = DbContextCreator.Invoke(ConnectionStringProvider.Invoke(), LoginTicket.Read(this.Request).DbName);
                try
                {
                    where = "";
                    // The user check reads LoginTicket.Current while the edition check reads the
                    // ticket parsed from this request, so the two come from different sources.
                    if (LoginTicket.Current.UserName == StringResources.GetErrorMessage(221388))
                    {
                        if (LoginTicket.Read(this.Request).EditionName == StringResources.GetErrorMessage(464106))
                        {
                            where = string.Concat(where, StringResources.GetErrorMessage(464115));
                        }
                        else
                        {
                            where = string.Concat(where, StringResources.GetErrorMessage(464228));
                        }
                    }
                    else
                    {
                        if (LoginTicket.Read(this.Request).EditionName == StringResources.GetErrorMessage(464106))
                        {
                            where = string.Concat(where, StringResources.GetErrorMessage(464366));
                        }
                        else
                        {
                            where = string.Concat(where, StringResources.GetErrorMessage(464427));
                        }
                    }
                    // The filter text is concatenated straight onto the base SQL, so each fragment
                    // must begin with whatever separator the base statement expects.
                    sql = string.Concat(StringResources.GetErrorMessage(464512), where);
                    timeout = null;
                    table = db.ExecuteDataTable(sql, null, null, timeout, (CommandType)IntConstants.Get(125760));
                    // Set after ExecuteDataTable returns, so a query failure never reports
                    // success.
                    result.code = IntConstants.Get(125764);
                    WebResultDataSetter.Call(result, table);
                    return JsonConvert.SerializeObject(result);
                }
                finally
                {
                    // The context is created per call and released here even when the query throws
                    // or the method returns early; the outer catch then handles the exception.
                    if (db != null)
                    {
                        db.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the caller gets the exception text plus an empty table, so clients
                // always find a data field to read.
                result.msg = ex.Message;
                WebResultDataSetter.Call(result, new DataTable());
                return JsonConvert.SerializeObject(result);
            }
        }

        /// <summary>
        /// Returns the bill-type rows as a raw DataTable for callers in the controller rather than
        /// as JSON, and on any error returns an empty table, so callers cannot tell failure from no
        /// rows.
        /// </summary>
        public DataTable GetDispatchBillTypeSet()
        {
            global::DBUtility.DbContext db;
            string sql;
            int? timeout = null;
            try
            {
                db = DbContextCreator.Invoke(ConnectionStringProvider.Invoke(), LoginTicket.Read(this.Request).DbName);
                try
                {
                    // The format arguments are a fresh array whose length comes from a constant;
                    // every element is null, so each placeholder in the format string formats as
                    // empty.
                    sql = string.Format(StringResources.GetErrorMessage(464894), new object[IntConstants.Get(125768)]);
                    timeout = null;
                    return db.ExecuteDataTable(sql, null, null, timeout, (CommandType)IntConstants.Get(125772));
                }
                finally
                {
                    if (db != null)
                    {
                        db.Dispose();
                    }
                }
            }
            catch (Exception)
            {
                return new DataTable();
            }
        }

        /// <summary>
        /// Looks up vehicle records through the edition-specific phone interface instead of SQL,
        /// passing the caller's search text along with edition, database and user taken from the
        /// ticket.
        /// </summary>
        public string GetDispatchCarManageInfo(string SearchValue)
        {
            WebResResult result = new WebResResult();
            result.code = IntConstants.Get(125776);
            try
            {
                Model.JsonClass.GetDispatchCarInfoModel query = new Model.JsonClass.GetDispatchCarInfoModel();
                query.EditionName = LoginTicket.Read(this.Request).EditionName;
                query.DbName = LoginTicket.Read(this.Request).DbName;
                query.LoginUser = LoginTicket.Read(this.Request).UserName;
                query.QueryType = StringResources.GetErrorMessage(466344);
                query.SearchValue = SearchValue;
                query.State = StringResources.GetErrorMessage(66866);
                // PhoneFactory picks the implementation from the edition name, so the same query
                // model can reach different back ends.
                global::DBUtility.PhoneInterface.BasePhoneInterface phone = PhoneFactory.CreatePhone(LoginTicket.Read(this.Request).EditionName);
                DataTable table = phone.GetDispatchCarInfo(query);
                WebResultDataSetter.Call(result, table);
                // Unlike GetDispatchBillTypeList, the data is attached before the success code is
                // set, but both steps follow the lookup, so a thrown lookup still reports failure.
                result.code = IntConstants.Get(125780);
                return JsonConvert.SerializeObject(result);
            }
            catch (Exception ex)
            {
                result.msg = ex.Message;
                // The error path sets data to a resource string rather than a table, so clients
                // must handle both shapes.
                WebResultDataSetter.Call(result, StringResources.GetErrorMessage(466363));
                return JsonConvert.SerializeObject(result);
            }
        }

        /// <summary>
        /// Normalises the time range, posts the model to a remote service and, on a matching reply
        /// code, groups the returned per-device records by IMEI into totals.
        /// </summary>
        public string GetMileageStat(WltDispatchController.MileageStatModel model)
        {
            WebResResult result = new WebResResult();
            result.code = IntConstants.Get(125784);
            string response;
            try
            {
                // The model's own fields are overwritten with converted values before serialising;
                // an unparsable date throws and lands in the catch block.
                model.BeginTime = EVTAVIA.Controllers.WltDispatchController.ConvertTimestamp(Convert.ToDateTime(model.BeginTime));
                model.EndTime = EVTAVIA.Controllers.WltDispatchController.ConvertTimestamp(Convert.ToDateTime(model.EndTime));
                DateTime now = DateTime.Now;
                string timestamp = now.ToString(StringResources.GetErrorMessage(76926));
                // The timestamp is taken from local time and sent beside the body, so it reflects
                // the server clock rather than the request.
                string body = JsonConvert.SerializeObject(model);
                WLT_PAY.GraspPayData payData = new WLT_PAY.GraspPayData();
                // Four key/value pairs form the post body; the third is sent with an empty value.
                payData.Add(StringResources.GetErrorMessage(466378), StringResources.GetErrorMessage(466391));
                payData.Add(StringResources.GetErrorMessage(25769), timestamp);
                payData.Add(StringResources.GetErrorMessage(466420), "");
                payData.Add(StringResources.GetErrorMessage(221549), body);
                // The reply is expected to be JSON shaped like ResultMsg; a null or non-JSON reply
                // makes the next lines throw, which the catch block reports.
                string reply = DBUtility.CommFunc.HttpPostMethodService(StringResources.GetErrorMessage(466431), payData);
                WLT_PAY.ResultMsg msg = JsonConvert.DeserializeObject<WLT_PAY.ResultMsg>(reply);
                // Only an exact match on the reply code counts as success; any other code passes
                // the service's desc text back to the client.
                if (msg.code == StringResources.GetErrorMessage(67145))
                {
                    result.code = IntConstants.Get(125788);

                    // Each call site is built on first use and stored in a static field, so later
                    // requests reuse the bound binder instead of rebuilding it.
                    if (DynamicCallSites.ListConversionSite == null)
                    {
                        DynamicCallSites.ListConversionSite = CallSite<Func<CallSite, object, System.Collections.Generic.List<EVTAVIA.Controllers.WltDispatchController.DeviceImeiMileageStat>>>.Create(Binder.Convert((CSharpBinderFlags)IntConstants.Get(125792), typeof(System.Collections.Generic.List<EVTAVIA.Controllers.WltDispatchController.DeviceImeiMileageStat>), typeof(EVTAVIA.Controllers.WltDispatchController)));
                    }
                    Func<CallSite, object, List<WltDispatchController.DeviceImeiMileageStat>> convertTarget = DynamicCallSites.ListConversionSite.Target;
                    CallSite<Func<CallSite, object, List<WltDispatchController.DeviceImeiMileageStat>>> convertSite = DynamicCallSites.ListConversionSite;

                    // Binds a generic member call with one type argument,
                    // List<DeviceImeiMileageStat>, invoked on JsonConvert as a static target with
                    // one dynamic argument.
                    if (DynamicCallSites.DeserializeSite == null)
                    {
                        Type[] typeArguments = new Type[IntConstants.Get(125800)];
                        typeArguments[IntConstants.Get(125804)] = typeof(System.Collections.Generic.List<EVTAVIA.Controllers.WltDispatchController.DeviceImeiMileageStat>);
                        CSharpArgumentInfo[] deserializeArgs = new CSharpArgumentInfo[IntConstants.Get(125808)];
                        deserializeArgs[IntConstants.Get(125812)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)IntConstants.Get(125816), BlankText.Text);
                        deserializeArgs[IntConstants.Get(125820)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)IntConstants.Get(125824), BlankText.Text);
                        DynamicCallSites.DeserializeSite = CallSite<Func<CallSite, Type, object, object>>.Create(Binder.InvokeMember((CSharpBinderFlags)IntConstants.Get(125796), StringResources.GetErrorMessage(90030), typeArguments, typeof(EVTAVIA.Controllers.WltDispatchController), deserializeArgs));
                    }
                    Func<CallSite, Type, object, object> deserializeTarget = DynamicCallSites.DeserializeSite.Target;
                    CallSite<Func<CallSite, Type, object, object>> deserializeSite = DynamicCallSites.DeserializeSite;
                    Type jsonConvertType = typeof(Newtonsoft.Json.JsonConvert);

                    // The outer and inner sites bind the same member name with a char argument,
                    // but are kept as separate sites with their own flags.
                    if (DynamicCallSites.OuterCharSite == null)
                    {
                        CSharpArgumentInfo[] outerArgs = new CSharpArgumentInfo[IntConstants.Get(125832)];
                        outerArgs[IntConstants.Get(125836)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)IntConstants.Get(125840), BlankText.Text);
                        outerArgs[IntConstants.Get(125844)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)IntConstants.Get(125848), BlankText.Text);
                        DynamicCallSites.OuterCharSite = CallSite<Func<CallSite, object, char, object>>.Create(InvokeMemberBinderFactory.Invoke(
                            (CSharpBinderFlags)IntConstants.Get(125828),
                            StringResources.GetErrorMessage(90065),
                            null,
                            typeof(EVTAVIA.Controllers.WltDispatchController),
                            outerArgs));
                    }
                    Func<CallSite, object, char, object> outerTarget = DynamicCallSites.OuterCharSite.Target;
                    CallSite<Func<CallSite, object, char, object>> outerSite = DynamicCallSites.OuterCharSite;

                    if (DynamicCallSites.InnerCharSite == null)
                    {
                        CSharpArgumentInfo[] innerArgs = new CSharpArgumentInfo[IntConstants.Get(125856)];
                        innerArgs[IntConstants.Get(125860)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)IntConstants.Get(125864), BlankText.Text);
                        innerArgs[IntConstants.Get(125868)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)IntConstants.Get(125872), BlankText.Text);
                        DynamicCallSites.InnerCharSite = CallSite<Func<CallSite, object, char, object>>.Create(InvokeMemberBinderFactory.Invoke(
                            (CSharpBinderFlags)IntConstants.Get(125852),
                            StringResources.GetErrorMessage(90065),
                            null,
                            typeof(EVTAVIA.Controllers.WltDispatchController),
                            innerArgs));
                    }
                    Func<CallSite, object, char, object> innerTarget = DynamicCallSites.InnerCharSite.Target;
                    CallSite<Func<CallSite, object, char, object>> innerSite = DynamicCallSites.InnerCharSite;

                    // Reads a member from msg.payData dynamically, so the shape of payData is only
                    // checked at runtime.
                    if (DynamicCallSites.DataSite == null)
                    {
                        CSharpArgumentInfo[] dataArgs = new CSharpArgumentInfo[IntConstants.Get(125880)];
                        dataArgs[IntConstants.Get(125884)] = CSharpArgumentInfo.Create((CSharpArgumentInfoFlags)IntConstants.Get(125888), BlankText.Text);
                        DynamicCallSites.DataSite = CallSite<Func<CallSite, object, object>>.Create(InvokeMemberBinderFactory.Invoke(
                            (CSharpBinderFlags)IntConstants.Get(125876),
                            StringResources.GetErrorMessage(90074),
                            null,
                            typeof(EVTAVIA.Controllers.WltDispatchController),
                            dataArgs));
                    }

                    // The pipeline runs in order: read the data member, apply the inner char call,
                    // then the outer one, deserialize the result, then convert it to the typed
                    // list; changing the order changes what text reaches the deserializer.
                    object data = SingleArgCallSiteInvoker.Call(DynamicCallSites.DataSite.Target, DynamicCallSites.DataSite, msg.payData);
                    object trimmedInner = innerTarget(innerSite, data, (char)IntConstants.Get(125892));
                    object trimmedOuter = outerTarget(outerSite, trimmedInner, (char)IntConstants.Get(125896));
                    // The Type argument is JsonConvert itself, which the binder treats as the
                    // static receiver of the generic call.
                    object deserialized = CallSiteInvoker.Call(deserializeTarget, deserializeSite, jsonConvertType, trimmedOuter);
                    // The final conversion turns the dynamic result into a concrete list; a result
                    // of another shape throws a binder exception, which is caught below.
                    List<WltDispatchController.DeviceImeiMileageStat> stats = MileageStatListConverter.Call(convertTarget, convertSite, deserialized);

                    // Grouping uses ImeiKey, so records with equal IMEIs fall in one group; for
                    // example records for devices A, A and B give two groups and two totals, each
                    // built by the cached ToTotal selector.
                    List<ImeiMileageTotal<string, decimal>> totals = stats
                        .GroupBy(x => new ImeiKey<string>(x.DeviceImei))
                        .Select<IGrouping<ImeiKey<string>, WltDispatchController.DeviceImeiMileageStat>, ImeiMileageTotal<string, decimal>>(SelectorCache.MileageGroupSelector.ToTotal)
                        .ToList();
                    WebResultDataSetter.Call(result, totals);
                    response = JsonConvert.SerializeObject(result);
                }
                else
                {
                    // On a non-success reply the code keeps its initial failure value and only the
                    // service description is returned.
                    WebResultDataSetter.Call(result, msg.desc);
                    response = JsonConvert.SerializeObject(result);
                }
            }
            catch (Exception ex)
            {
                // The catch covers date parsing, the HTTP call, deserialisation and every dynamic
                // step, so any of them yields the exception message with a fixed resource string
                // as data.
                result.msg = ex.Message;
                WebResultDataSetter.Call(result, StringResources.GetErrorMessage(466542));
                response = JsonConvert.SerializeObject(result);
            }
            // All three branches write response, so this single return sends whichever JSON was
            // built.
            return response;
        }
    }
}

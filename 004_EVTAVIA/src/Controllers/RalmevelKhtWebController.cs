using System;
using System.Web.Mvc;
using BLL;
using Model;
using System.Data;
using System.Web;
using Newtonsoft.Json;
using Singletons;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 柜台端接口 web api
    /// </summary>
    public partial class RalmevelKhtWebController : BaseController
    {
        public static string address = StringResources.GetErrorMessage(509246);

        /// <summary>
        /// 获取视图
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 接收柜台端推送来的数据
        /// </summary>
        /// <param name="CfgName"></param>
        /// <param name="CfgValue"></param>
        /// <returns>处理结果</returns>
        public string HandleKHTSysData(string CfgName, string CfgValue)
        {
            try
            {
                CfgValue = SingletonHolder08720.FormatRequest(CfgValue);
                if (SingletonHolder13913.Invoke(CfgName, StringResources.GetErrorMessage(472183)))
                {
                    if ((Sentinel093.Invoke(CfgValue) ? 1 : 0) == IntConstants.GetValue(126348))
                    {
                        string[] parts = StringArrayFactory.CreateArray(IntConstants.GetValue(126352));
                        parts[IntConstants.GetValue(126356)] = StringResources.GetErrorMessage(472206);
                        parts[IntConstants.GetValue(126360)] = CfgValue;
                        parts[IntConstants.GetValue(126364)] = StringResources.GetErrorMessage(472323);
                        parts[IntConstants.GetValue(126368)] = SingletonHolder14019.Invoke(this);
                        parts[IntConstants.GetValue(126372)] = StringResources.GetErrorMessage(71475);
                        string checkSql = DefaultHolder107.Invoke(parts);
                        if ((int)StaticHolder011.Execute(SingletonHolder077.Invoke(InstanceHolder1275.Invoke(), StringResources.GetErrorMessage(72434)), checkSql) > IntConstants.GetValue(126376))
                        {
                            return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126380), "", StringResources.GetErrorMessage(472354)));
                        }
                    }

                    ResultCode ret = WeChatAppInfoRequester.Invoke(this, "", CfgValue, "", StringResources.GetErrorMessage(472183), StringResources.GetErrorMessage(67145));
                    if (SingletonHolder13913.Invoke(SingletonHolder0978.Execute(ret), StringResources.GetErrorMessage(66866)))
                    {
                        return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126384), "", SingletonHolder1198.Execute(ret)));
                    }

                    string insertSql = SingletonHolder02718.Invoke(StringResources.GetErrorMessage(472399), SingletonHolder14019.Invoke(this), CfgValue);
                    if (InstanceHolder071.Execute(SingletonHolder077.Invoke(InstanceHolder1275.Invoke(), StringResources.GetErrorMessage(72434)), insertSql) > IntConstants.GetValue(126388))
                    {
                        return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126392), "", StringResources.GetErrorMessage(143847)));
                    }
                    return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126396), "", StringResources.GetErrorMessage(143856)));
                }

                DateTime now;
                if (SingletonHolder13913.Invoke(CfgName, StringResources.GetErrorMessage(472531)))
                {
                    ResultCode result = Sentinel1114.CreateResultCode();
                    if (SingletonHolder13913.Invoke(CfgValue, StringResources.GetErrorMessage(71261)))
                    {
                        result = WeChatAppInfoRequester.Invoke(this, "", StringResources.GetErrorMessage(472531), "", StringResources.GetErrorMessage(472183), StringResources.GetErrorMessage(67145));
                    }
                    if (SingletonHolder13913.Invoke(SingletonHolder0978.Execute(result), StringResources.GetErrorMessage(66866)))
                    {
                        return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126400), "", SingletonHolder1198.Execute(result)));
                    }

                    string logFormat = StringResources.GetErrorMessage(472570);
                    now = Sentinel0724.Invoke();
                    string logSql = Sentinel1112.Invoke(logFormat, InstanceHolder1296.Invoke(ref now, StringResources.GetErrorMessage(70919)), SingletonHolder08720.FormatRequest(CfgName), CfgValue);
                    if (InstanceHolder071.Execute(SingletonHolder077.Invoke(InstanceHolder1275.Invoke(), ControllerContextProvider.Invoke(this)), logSql) > IntConstants.GetValue(126404))
                    {
                        logSql = SingletonHolder02718.Invoke(StringResources.GetErrorMessage(472784), SingletonHolder14019.Invoke(this), CfgValue);
                        int affected = InstanceHolder071.Execute(SingletonHolder077.Invoke(InstanceHolder1275.Invoke(), StringResources.GetErrorMessage(72434)), logSql);
                        return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126408), "", StringResources.GetErrorMessage(143847)));
                    }
                    return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126412), "", StringResources.GetErrorMessage(143856)));
                }

                ResultCode saveResult = Sentinel1114.CreateResultCode();
                if (SingletonHolder13913.Invoke(CfgName, StringResources.GetErrorMessage(472909)))
                {
                    if ((Sentinel093.Invoke(CfgValue) ? 1 : 0) == IntConstants.GetValue(126416))
                    {
                        string value = CfgValue;
                        char[] trimChars = CharArrayFactory.CreateArray(IntConstants.GetValue(126420));
                        trimChars[IntConstants.GetValue(126424)] = (char)IntConstants.GetValue(126428);
                        CfgValue = SingletonHolder12912.Execute(value, trimChars);
                        CfgValue = InstanceHolder1196.Invoke(CfgValue, StringResources.GetErrorMessage(49414));
                        if (InstanceHolder0498.Invoke(SingletonHolder02820.Execute(CfgValue, IntConstants.GetValue(126432), IntConstants.GetValue(126436)), StringResources.GetErrorMessage(472934)))
                        {
                            CfgValue = InstanceHolder1196.Invoke(StringResources.GetErrorMessage(77783), CfgValue);
                        }
                    }
                }
                if (SingletonHolder13913.Invoke(CfgName, StringResources.GetErrorMessage(472909)))
                {
                    saveResult = WeChatAppInfoRequester.Invoke(this, CfgValue, "", "", StringResources.GetErrorMessage(472909), StringResources.GetErrorMessage(67145));
                }
                if (SingletonHolder13913.Invoke(CfgName, StringResources.GetErrorMessage(472943)))
                {
                    saveResult = WeChatAppInfoRequester.Invoke(this, "", "", CfgValue, StringResources.GetErrorMessage(472943), StringResources.GetErrorMessage(67145));
                }
                if (SingletonHolder13913.Invoke(SingletonHolder0978.Execute(saveResult), StringResources.GetErrorMessage(66866)))
                {
                    return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126440), "", SingletonHolder1198.Execute(saveResult)));
                }

                string format = StringResources.GetErrorMessage(472570);
                now = Sentinel0724.Invoke();
                string changeSql = Sentinel1112.Invoke(format, InstanceHolder1296.Invoke(ref now, StringResources.GetErrorMessage(70919)), SingletonHolder08720.FormatRequest(CfgName), CfgValue);
                if (InstanceHolder071.Execute(SingletonHolder077.Invoke(InstanceHolder1275.Invoke(), ControllerContextProvider.Invoke(this)), changeSql) > IntConstants.GetValue(126444))
                {
                    return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126448), "", StringResources.GetErrorMessage(143847)));
                }
                return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126452), "", StringResources.GetErrorMessage(143856)));
            }
            catch (Exception error)
            {
                return Sentinel0652.Invoke(InternalMarker026.Invoke(IntConstants.GetValue(126456), InstanceHolder0865.Execute(error), StringResources.GetErrorMessage(349693)));
            }
        }

    }

}

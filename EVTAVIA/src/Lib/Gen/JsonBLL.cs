/*
 * Register-info helpers on Model's Web_Query types. GetApiUrl and AddRzInfo both throw what
 * Lacking.Of returns, so neither builds a URL nor changes data.
 */
using Model;
using System;

namespace EVTAVIA.Controllers
{
    public static class JsonBLL
    {
        public static string GetApiUrl(object activeWltDataBoardRegisterInfo)
        {
            throw Lacking.Of("JsonBLL.GetApiUrl");
        }

        public static void AddRzInfo(Web_Query.RegisterInfoModel data, object value)
        {
            throw Lacking.Of("JsonBLL.AddRzInfo");
        }
    }
}

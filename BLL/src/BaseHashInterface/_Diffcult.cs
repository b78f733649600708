using System;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BaseHashInterface
{
    /// <summary>Reads the customer requests and fills the receivable-check request from them.</summary>
    public static class _Diffcult
    {
        /// <summary>The request as JSON, the form the edition factory reads the EditionName from.</summary>
        public static string GetJsonClass(object model)
        {
            return JsonConvert.SerializeObject(model);
        }

        public static string GetBType(object model)
        {
            return Read(model, "BTypeID");
        }

        public static string GetUnit(object model)
        {
            return Read(model, "Unit");
        }

        public static string GetWorkBenchID(object model)
        {
            return Read(model, "WorkBenchID");
        }

        /// <summary>The work bench the receivables are checked for.</summary>
        public static void GetBTypeAPARTotalObjectPhone(GetBTypeAPARTotalObject check, string workBenchId)
        {
            check.StationValue = workBenchId;
        }

        /// <summary>The customer the receivables are checked for.</summary>
        public static void ApReceiveValue(GetBTypeAPARTotalObject check, string bTypeName)
        {
            check.sid = bTypeName;
        }

        /// <summary>The channel (customer type) the receivables are checked in.</summary>
        public static void ChannelPXValue(GetBTypeAPARTotalObject check, string bType)
        {
            check.StationSelect = bType;
        }

        /// <summary>The date the check leaves out.</summary>
        public static void ImportantDateTimeValue(GetBTypeAPARTotalObject check, string excludeDate)
        {
            check.beginDate = excludeDate;
        }

        /// <summary>The text of a request property (any letter case); "" when it has none.</summary>
        private static string Read(object model, string name)
        {
            JToken token = JObject.FromObject(model).GetValue(name, StringComparison.OrdinalIgnoreCase);
            return token == null ? "" : token.ToString();
        }
    }
}

using System;
using System.ComponentModel;
using System.Reflection;

namespace DBUtility.WEBEditionName
{
    internal static class EnumClass
    {
        /// <summary>The map kinds of ERPA8Top_98_3's dispatch maps (the request's mapName text).</summary>
        public static class MapName
        {
            public const string none = "none";
            public const string dispatchRanking = "dispatchRanking";
            public const string dispatchCityRanking = "dispatchCityRanking";
            public const string dispatchBillCityRanking = "dispatchBillCityRanking";
            public const string cityDispatchRanking = "cityDispatchRanking";
            public const string cityInDispatchRanking = "cityInDispatchRanking";
        }

        /// <summary>The member's [Description] text, or its name.</summary>
        public static string GetEnumDesc<T>(T value)
        {
            return GetEnumDesc((object)value);
        }

        public static string GetEnumDesc(object value)
        {
            if (value == null) return "";
            Type t = value.GetType();
            if (!t.IsEnum) return value.ToString();
            FieldInfo f = t.GetField(value.ToString());
            DescriptionAttribute d = f == null ? null : f.GetCustomAttribute<DescriptionAttribute>();
            return d != null ? d.Description : value.ToString();
        }
    }

    /// <summary>
    /// The ERP function names of ElvaRex_3's stock reports. Their texts are not in this repository:
    /// the members carry no description, and GetErpFNName fails naming itself.
    /// </summary>
    internal static class SqlSerialName
    {
        public enum FNStockSituationDataPtypePfOrder
        {
            FNStockSituationDataPtypePfOrderT3
        }

        public enum FNStockSituationDataPtypePfBack
        {
            FNStockSituationDataPtypePfBackT3
        }

        public static string GetErpFNName(Bar bar)
        {
            return NotInRepository.Text("SqlSerialName.GetErpFNName(" + bar + ")");
        }
    }

    internal enum Bar
    {
        BarT5,
        BarT3
    }
}

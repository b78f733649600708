using System;
using System.ComponentModel;
using System.Reflection;

namespace BasePressType
{
    /// <summary>Descriptions of enum members.</summary>
    internal static class EnumAttribute
    {
        /// <summary>The member's [Description] text, or its name when it has none.</summary>
        public static string GetDesc(Type enumType, object value)
        {
            string name = Enum.GetName(enumType, value);
            if (name == null) return Convert.ToString(value);
            DescriptionAttribute d = enumType.GetField(name).GetCustomAttribute<DescriptionAttribute>();
            return d != null ? d.Description : name;
        }
    }
}

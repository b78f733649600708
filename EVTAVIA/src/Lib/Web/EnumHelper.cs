using System;
using System.ComponentModel;
using System.Reflection;

namespace EVTAVIA.Controllers
{
    public static class EnumHelper
    {
        /// <summary>The [Description] of an enum member; a member without one is an error that names it.</summary>
        public static string EnumDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            DescriptionAttribute description = field == null ? null : field.GetCustomAttribute<DescriptionAttribute>();
            if (description == null) throw new NotSupportedException(value.GetType().Name + "." + value + ": its text is not in this repository");
            return description.Description;
        }
    }
}

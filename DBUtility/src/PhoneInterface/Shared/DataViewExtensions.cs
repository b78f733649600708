using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Reads of a (filtered) view's first row.</summary>
    internal static class DataViewExtensions
    {
        /// <summary>The first row's <paramref name="column"/> as <typeparamref name="T"/>; the default when there is no row or no value.</summary>
        public static T GetItem<T>(this DataView view, string column, T defaultValue)
        {
            if (view == null || view.Count == 0) return defaultValue;
            object value = view[0][column];
            if (value == null || value == DBNull.Value) return defaultValue;
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}

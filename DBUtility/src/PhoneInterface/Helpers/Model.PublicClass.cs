using System;

namespace Model
{
    /// <summary>Conversions and codes of the computer edition's report queries.</summary>
    internal static class PublicClass
    {
        /// <summary>The whole number in a value; null, DBNull and text that is no number give 0.</summary>
        public static int ConvertObjToInt(object value)
        {
            int result;
            return value != null && value != DBNull.Value && int.TryParse(value.ToString().Trim(), out result) ? result : 0;
        }

        /// <summary>Codes of the classification filter (not in this repository: reading one fails, naming it).</summary>
        internal static class Classification
        {
            public static int ChildSingle { get { return DBUtility.NotInRepository.Number("PublicClass.Classification.ChildSingle"); } }
            public static int ChildrenAll { get { return DBUtility.NotInRepository.Number("PublicClass.Classification.ChildrenAll"); } }
        }

        /// <summary>Menu item ids of the role rights (not in this repository: reading one fails, naming it).</summary>
        internal static class FunctionMenuItemID
        {
            public static long SaleListNo_CV { get { return DBUtility.NotInRepository.Value<long>("PublicClass.FunctionMenuItemID.SaleListNo_CV"); } }
            public static long TotalIntegralCalc_CV { get { return DBUtility.NotInRepository.Value<long>("PublicClass.FunctionMenuItemID.TotalIntegralCalc_CV"); } }
        }
    }
}

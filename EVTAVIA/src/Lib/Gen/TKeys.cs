/*
 * Parameter key names for date cutting, substrings, date changes, fill length and a promotion bill
 * code. Each getter throws the exception Lacking.Of gives for its qualified name.
 */
namespace EVTAVIA.Controllers
{
    public static class TKeys
    {
        public static string Param_DateCutoutMinus { get { throw Lacking.Of("TKeys.Param_DateCutoutMinus"); } }

        public static string Param_GetSubString { get { throw Lacking.Of("TKeys.Param_GetSubString"); } }

        public static string Param_DateCutoutChange { get { throw Lacking.Of("TKeys.Param_DateCutoutChange"); } }

        public static string Param_FillLength { get { throw Lacking.Of("TKeys.Param_FillLength"); } }

        public static string Param_FPromFreBillCode { get { throw Lacking.Of("TKeys.Param_FPromFreBillCode"); } }
    }
}

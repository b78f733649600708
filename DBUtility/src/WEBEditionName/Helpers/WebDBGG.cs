/*
 * Holds twenty-four read-only texts for the waybill centre, nested as
 * WebDBGG.Base.SQLMapper.WayBillCenter. They include the RightStoreSelectList texts, the Ktype
 * lists, the latitude-and-longitude texts and the carload sort info, plus the
 * DefaultSalesPlatForm, Wildcard and DateFormat values. Each getter calls
 * NotInRepository.Value<string> with its full dotted path and stores nothing, so each read repeats
 * the call. The nesting carries no logic; it only groups names.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts and defaults of the waybill centre (ElvaRex_3); the texts are not in this repository, so each fails naming itself.</summary>
    internal static class WebDBGG
    {
        /// <summary>
        /// Base and SQLMapper each contain only the next nested class. The dotted path of any
        /// property here equals the prefix of its key string.
        /// </summary>
        internal static class Base
        {
            internal static class SQLMapper
            {
                internal static class WayBillCenter
                {
                    /// <summary>
                    /// The number suffix is part of both the property name and the key, so
                    /// RightStoreSelectList317859 and 317860 are distinct texts. Keep the key
                    /// identical to the full path when renaming.
                    /// </summary>
                    public static string RightStoreSelectList317859 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317859"); } }

                    public static string RightStoreSelectList317860 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317860"); } }

                    /// <summary>
                    /// DefaultSalesPlatForm727910, Wildcard139251 and DateFormat64649 go through
                    /// the same NotInRepository.Value&lt;string&gt; call as the SQL texts. Nothing
                    /// here parses or checks these values.
                    /// </summary>
                    public static string DefaultSalesPlatForm727910 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.DefaultSalesPlatForm727910"); } }

                    public static string Wildcard139251 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.Wildcard139251"); } }

                    public static string CheckWebInfoRight317861 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.CheckWebInfoRight317861"); } }

                    /// <summary>
                    /// RightStoreSelectList317862 to 317869 are eight separate properties with
                    /// eight keys; the suffixes run in sequence, but nothing in code links them.
                    /// </summary>
                    public static string RightStoreSelectList317862 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317862"); } }

                    public static string RightStoreSelectList317863 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317863"); } }

                    public static string RightStoreSelectList317864 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317864"); } }

                    public static string RightStoreSelectList317865 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317865"); } }

                    public static string RightStoreSelectList317866 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317866"); } }

                    public static string RightStoreSelectList317867 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317867"); } }

                    public static string RightStoreSelectList317868 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317868"); } }

                    public static string RightStoreSelectList317869 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.RightStoreSelectList317869"); } }

                    /// <summary>
                    /// The suffixes jump from 317870 to 317882 here. Each key is matched by its
                    /// name, so the gap has no effect in this class.
                    /// </summary>
                    public static string DiffKtypeInfo317870 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.DiffKtypeInfo317870"); } }

                    /// <summary>
                    /// GetKtypeInfoList317882 to 317885 are four separate texts;
                    /// GetKtypeSelect317890 below has its own key and is not one of them.
                    /// </summary>
                    public static string GetKtypeInfoList317882 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeInfoList317882"); } }

                    public static string GetKtypeInfoList317883 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeInfoList317883"); } }

                    public static string GetKtypeInfoList317884 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeInfoList317884"); } }

                    public static string GetKtypeInfoList317885 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeInfoList317885"); } }

                    public static string DateFormat64649 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.DateFormat64649"); } }

                    public static string SetBelrator_StockExtendInfo317886 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.SetBelrator_StockExtendInfo317886"); } }

                    /// <summary>
                    /// The two GetLatitudeAndLongitude texts differ only by suffix and are read
                    /// independently.
                    /// </summary>
                    public static string GetLatitudeAndLongitude317887 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.GetLatitudeAndLongitude317887"); } }

                    public static string GetLatitudeAndLongitude317888 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.GetLatitudeAndLongitude317888"); } }

                    public static string GetCarLoadBillIndexSortInfo317889 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.GetCarLoadBillIndexSortInfo317889"); } }

                    public static string GetKtypeSelect317890 { get { return NotInRepository.Value<string>("WebDBGG.Base.SQLMapper.WayBillCenter.GetKtypeSelect317890"); } }
                }
            }
        }
    }
}

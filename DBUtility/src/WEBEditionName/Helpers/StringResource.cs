/*
 * Named SQL texts for customer and money-bill lists, as static read-only properties. Each one
 * resolves on every access through NotInRepository.Value<string>, with the key "StringResource."
 * followed by its member name.
 */
namespace DBUtility.WEBEditionName
{
    /// <summary>SQL texts of WebEditionQueryProvider's customer and money-bill lists; the texts are not in this repository, so each fails naming itself.</summary>
    internal static class StringResource
    {
        public static string GetBtypeFinishTableList { get { return NotInRepository.Value<string>("StringResource.GetBtypeFinishTableList"); } }

        /// <summary>
        /// GetBtypeFinishTableList3 and GetTypeIDByUserCode3 have their own keys and are not built
        /// from their unnumbered namesakes.
        /// </summary>
        public static string GetBtypeFinishTableList3 { get { return NotInRepository.Value<string>("StringResource.GetBtypeFinishTableList3"); } }

        /// <summary>
        /// The billwhere keys keep the members' lowercase spelling. Because the keys are literals,
        /// renaming a property leaves its key unchanged.
        /// </summary>
        public static string billwherebill { get { return NotInRepository.Value<string>("StringResource.billwherebill"); } }

        public static string billwhereuse { get { return NotInRepository.Value<string>("StringResource.billwhereuse"); } }

        public static string billwhereMName { get { return NotInRepository.Value<string>("StringResource.billwhereMName"); } }

        public static string billwhereExplainName { get { return NotInRepository.Value<string>("StringResource.billwhereExplainName"); } }

        public static string GetMoneybillListCount { get { return NotInRepository.Value<string>("StringResource.GetMoneybillListCount"); } }

        public static string GetmoneybillList { get { return NotInRepository.Value<string>("StringResource.GetmoneybillList"); } }

        public static string GetTypeIDByUserCode { get { return NotInRepository.Value<string>("StringResource.GetTypeIDByUserCode"); } }

        public static string GetTypeIDByUserCode3 { get { return NotInRepository.Value<string>("StringResource.GetTypeIDByUserCode3"); } }
    }
}

namespace DBUtility.WEBEditionName
{
    /// <summary>Texts of IxreDex_12_0's originator list; not in this repository, each fails naming itself.</summary>
    internal static class WebResources
    {
        public static string GetOriginatorSList_Select_Account { get { return NotInRepository.Value<string>("WebResources.GetOriginatorSList_Select_Account"); } }

        public static string GetOriginatorSList_Select_UserName { get { return NotInRepository.Value<string>("WebResources.GetOriginatorSList_Select_UserName"); } }
    }
}

namespace EVTAVIA.Controllers
{
    public static class WLTDatasetNameUtils
    {
        /// <summary>A data set's name is its type's name.</summary>
        public static string GetDatasetName(WLTDatasetTypeEmnu type)
        {
            return type.ToString();
        }
    }
}

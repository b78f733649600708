namespace EVTAVIA.Controllers
{
    /// <summary>The data sets of the data-board pages.</summary>
    public enum WLTDatasetTypeEmnu
    {
        GetWltDataBoardByOutBound,
        GetWltDataBoardByOutBoundDetail
    }
}

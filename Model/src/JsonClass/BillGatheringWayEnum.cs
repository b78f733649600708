namespace Model.JsonClass
{
    /// <summary>
    /// Settlement ways of a bill (BillGathering.BillGatheringWay). The callers name no member, so
    /// a number parses to itself.
    /// </summary>
    public enum BillGatheringWayEnum
    {
    }
}

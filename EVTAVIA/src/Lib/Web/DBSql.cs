namespace EVTAVIA.Controllers
{
    /// <summary>The statements of the no-dispatch page; their text (the members' descriptions) is not in this repository.</summary>
    public enum DBSql
    {
        DispatchBillInfo,
        DBSqlParam,
        DispatchBillInfoWhere,
        DispatchBillChangePlannedState
    }
}

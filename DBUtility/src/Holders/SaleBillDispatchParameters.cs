namespace Holders
{
    /// <summary>The Dapper parameter object of GetSaleBillDispatchData (IxreDex_12_0.CloudARAPAndDispatch.cs builds the same one plainly).</summary>
    public static class SaleBillDispatchParameters
    {
        public static object Create(string pending, string notExecuted, string clientName, string executing, string uncontrolled, string completed, string controlled, string whereWx, string tranType) =>
            new { Pending = pending, NotExecuted = notExecuted, ClientName = clientName, Executing = executing, Uncontrolled = uncontrolled, Completed = completed, Controlled = controlled, whereWx, TranType = tranType };
    }
}

using Model;

namespace Holders
{
    /// <summary>The empty print record a GetARAPTotal starts from (null, as the plain twin IxreDex_12_0.LendReportAndARAPTotal starts).</summary>
    public static class PrintRecordHolder
    {
        public static PrintARAP PrintRecord => null;
    }
}

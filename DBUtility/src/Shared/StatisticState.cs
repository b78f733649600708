namespace Model
{
    /// <summary>Column names of the statistics tables (their text is not in this repository).</summary>
    public static class StatisticState
    {
        public static string field_delState { get { throw DBUtility.NotInRepo.Text("StatisticState.field_delState"); } }
    }
}

/*
 * Pairs two string parameters with a nested CoordinateInfo holding RowCount as a string;
 * Coordinate is null until assigned.
 */
namespace Model.JsonClass
{
    public class GetGraspHHMonthPeriod
    {
        public string DBName { get; set; }
        public string Cust_Code { get; set; }
        public CoordinateInfo Coordinate { get; set; }

        public class CoordinateInfo
        {
            public string RowCount { get; set; }
        }
    }
}

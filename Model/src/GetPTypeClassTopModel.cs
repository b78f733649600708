/*
 * Three string inputs; ReachRate is a string, not a number, so nothing here checks its range.
 */
namespace Model
{
    public class GetPTypeClassTopModel
    {
        public string TypeID { get; set; }
        public string ReachRate { get; set; }
        public string DBName { get; set; }
    }
}

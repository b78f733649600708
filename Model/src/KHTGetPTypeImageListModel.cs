/*
 * Two strings, sSchedule and DBName, both null until set.
 */
namespace Model
{
    public class KHTGetPTypeImageListModel
    {
        public string sSchedule { get; set; }
        public string DBName { get; set; }
    }
}

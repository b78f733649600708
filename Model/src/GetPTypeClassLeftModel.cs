/*
 * Carries request fields for a PType query as plain strings, on top of whatever PubInterModel
 * provides.
 */
using Model.JsonClass;

namespace Model
{
    public class GetPTypeClassLeftModel : PubInterModel
    {
        public string ParID { get; set; }
        public string KHTUserID { get; set; }
        public string BTypeID { get; set; }
        public string PTypeState { get; set; }
        public string ReachRate { get; set; }
    }
}

/*
 * Holds just two string keys, BTypeID and SKUID, and has no logic.
 */
namespace Model.JsonClass
{
    public class PtypeCollectionGetObject
    {
        public string BTypeID { get; set; }
        public string SKUID { get; set; }
    }
}

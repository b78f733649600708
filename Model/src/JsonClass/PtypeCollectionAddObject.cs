/*
 * Holds one SKUID and BTypeID with a list of PtypeID entries. All values are strings and the class
 * has no logic.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class PtypeCollectionAddObject
    {
        public List<PriceListItem> PriceList { get; set; }
        public string BTypeID { get; set; }
        public string SKUID { get; set; }

        public class PriceListItem
        {
            public string PtypeID { get; set; }
        }
    }
}

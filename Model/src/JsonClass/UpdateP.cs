/*
 * Pairs an AID string with an array of items, each holding a PTypeID and its own list of
 * BarCodeData entries.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class UpdateP
    {
        public FromListDataItem[] FromListData { get; set; }
        public string AID { get; set; }

        public class FromListDataItem
        {
            public List<BarCodeData> BarCodeData { get; set; }
            public string PTypeID { get; set; }
        }
    }
}

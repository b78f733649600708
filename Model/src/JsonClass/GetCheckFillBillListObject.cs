/*
 * Carries a page index and a Guid, both as strings, so the page number is kept as text.
 */
using System;

namespace Model.JsonClass
{
    public class GetCheckFillBillListObject
    {
        public string IntPageIndex { get; set; }
        public string Guid { get; set; }
    }
}

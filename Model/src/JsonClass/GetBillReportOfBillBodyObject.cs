/*
 * Carries a single Guid string, which is null until a value is assigned.
 */
using System;

namespace Model.JsonClass
{
    public class GetBillReportOfBillBodyObject
    {
        public string Guid { get; set; }
    }
}

/*
 * Holds a style-field outcome as settable properties: success and failed integers, a select
 * statement and two values. It has two constructors, one taking all four values and one taking
 * only failed. ModelToJson throws the exception Lacking.Of gives.
 */
using System;

namespace EVTAVIA.Controllers
{
    public class StyleFieldResult
    {
        public int success { get; set; }

        public string sqlSelect { get; set; }

        public object value1 { get; set; }

        public object value2 { get; set; }

        public StyleFieldResult(int success, string sqlSelect, object value1, object value2)
        {
        }

        public string ModelToJson()
        {
            throw Lacking.Of("StyleFieldResult.ModelToJson");
        }

        public int failed { get; set; }

        public StyleFieldResult(int failed)
        {
        }
    }
}

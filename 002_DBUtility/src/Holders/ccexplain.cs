using System.Collections.Generic;

namespace Holders
{
    public static class ccexplain
    {
            public static IEnumerable<object> OperationsSystem { get; set; }

        public static object ccOperateDB { get; set; }

}
}

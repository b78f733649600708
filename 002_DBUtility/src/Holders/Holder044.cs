using System.Collections.Generic;
using Model.JsonClass;

namespace Holders
{
    public static class Holder044
    {
        public static List<string> Get(BillBodyPTypeCheckSerialObject model) => model.PSN;
    }
}

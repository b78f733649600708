using System.Collections.Generic;
using Model.JsonClass;

namespace Holders
{
    public static class Wadding
    {
        public static List<ExchangePrizeBillBody> Get(SubmitExchangePrizeBillObject m) => m.BillBody;
    }
}

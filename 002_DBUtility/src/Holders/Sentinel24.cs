using System.Collections.Generic;
using Model.JsonClass;

namespace Holders
{
    public static class Sentinel24
    {
        public static List<string> Invoke(SubmitMoneyBillModel model) => model.PictureList;
    }
}

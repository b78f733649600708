using System.Collections.Generic;
using Model.JsonClass;

namespace Holders
{
    public static class PickListHolder
    {
        public static List<SubmitPickBillData.ChildDataItem> Invoke(SubmitPickBillData model) => model.ChildData;
    }
}

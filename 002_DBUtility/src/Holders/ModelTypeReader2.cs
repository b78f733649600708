using Model.JsonClass;

namespace Holders
{
    public static class ModelTypeReader2
    {
        public static string Invoke(GetBTypeWaitBillGatherListModel model) => model.OperateType;
    }
}

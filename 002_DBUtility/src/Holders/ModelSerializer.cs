using Model.JsonClass;

namespace Holders
{
    public static class ModelSerializer
    {
        public static string Read(GetDispatchBillListModel model) => model.TableName;
        public static string Get(GetDispatchBillListModel model) => model.TableName;
    }
}

using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0484
    {
        public static string Get(GetManufactureTaskBillQueryOfBillList model) => model.after_project_manager;
    }
}

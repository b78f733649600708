using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder105
    {
        public static string Get(GetMoneyTypeAuditUserListModel m) => m.MoneyTypeID;
    }
}

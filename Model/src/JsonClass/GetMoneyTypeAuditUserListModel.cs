/*
 * Holds DbName and MoneyTypeID as strings for one lookup.
 */
namespace Model.JsonClass
{
    public class GetMoneyTypeAuditUserListModel
    {
        public string DbName { get; set; }
        public string MoneyTypeID { get; set; }
    }
}

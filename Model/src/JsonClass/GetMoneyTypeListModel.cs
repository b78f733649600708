/*
 * Wraps only DbName, a string that stays null until set.
 */
namespace Model.JsonClass
{
    public class GetMoneyTypeListModel
    {
        public string DbName { get; set; }
    }
}

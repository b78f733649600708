/*
 * Carries only the database name, as a single string that stays null until set.
 */
namespace Model.JsonClass
{
    public class GetBTypeHasDataImageType
    {
        public string DbName { get; set; }
    }
}

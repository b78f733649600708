/*
 * Carries type, user and database strings for a desktop pending-message query.
 */
namespace Model.JsonClass
{
    public class GetDesktopUndoneMessage
    {
        public string type { get; set; }
        public string userid { get; set; }
        public string DBName { get; set; }
    }
}

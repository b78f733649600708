/*
 * Holds one user's ID and name, both strings.
 */
namespace Model.JsonClass
{
    public class AuditUserList
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
    }
}

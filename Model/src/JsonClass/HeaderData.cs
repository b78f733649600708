/*
 * Serves as the Header of several report requests and holds only UserUnit, as a string.
 */
namespace Model.JsonClass
{
    public class HeaderData
    {
        public string UserUnit { get; set; }
    }
}

/*
 * Carries one string property, note, which stays null unless it is set.
 */
namespace Model
{
    public class icancel
    {
        public string note { get; set; }
    }
}

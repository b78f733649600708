/*
 * Holds only a page index, kept as a string and left null until set.
 */
namespace Model
{
    public class GetPTypeListByClassModel
    {
        public string PageIndex { get; set; }
    }
}

/*
 * Carries only PageIndex, held as a string rather than a number.
 */
namespace Model
{
    public class ZENMEFENGetUserPTypeFavoriteModel
    {
        public string PageIndex { get; set; }
    }
}

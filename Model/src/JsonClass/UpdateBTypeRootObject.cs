/*
 * Holds a single string, BTypeImage, which is null until assigned.
 */
namespace Model.JsonClass
{
    public class UpdateBTypeRootObject
    {
        public string BTypeImage { get; set; }
    }
}

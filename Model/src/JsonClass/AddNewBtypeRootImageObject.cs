/*
 * Holds one image as a Base64 string together with its name; no decoding happens here.
 */
namespace Model.JsonClass
{
    public class AddNewBtypeRootImageObject
    {
        public string ImageBase64 { get; set; }
        public string ImageName { get; set; }
    }
}

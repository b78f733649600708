namespace Model.JsonClass
{
    /// <summary>
    /// Reply of GetPhotoList when the request's signature does not verify: it carries the error code it was made with.
    /// </summary>
    public class TransmitObject
    {
        public object ErroCode { get; set; }

        public TransmitObject(object erroCode)
        {
            ErroCode = erroCode;
        }
    }
}

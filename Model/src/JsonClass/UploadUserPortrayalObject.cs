namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method UploadUserPortrayal (75 Client Portrait).
    /// </summary>
    public class UploadUserPortrayalObject
    {
    }
}

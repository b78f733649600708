namespace Model.JsonClass
{
    public class GetReviewRootObject
    {
    }
}

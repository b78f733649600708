namespace Model.JsonClass
{
    public class LookBtypeImageRootObject
    {
    }
}

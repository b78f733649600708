namespace Model.JsonClass
{
    public class PickBillIndex
    {
    }
}

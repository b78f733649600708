namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method TestVersion (测试查询APP版本).
    /// </summary>
    public class TestVersionOfETypeObject
    {
        public string E_Type { get; set; }
    }
}

namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetSerialTrackOnLine (获取序列号跟踪).
    /// </summary>
    public class GetSerialTrackOnLineRootObject
    {
        public string DbName { get; set; }
        public string serial { get; set; }
        public string SerialName { get; set; }
        public string OrderBy { get; set; }
        public string databaseArea { get; set; }
        public string LoginID { get; set; }
        public string AssemblyDescription { get; set; }
    }
}

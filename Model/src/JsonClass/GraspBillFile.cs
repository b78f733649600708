/*
 * Holds string request values for fetching one file: key fields, an ID and Type. The path fields
 * FilePath, FilePathOr and FileDirectory are stored separately and never combined here.
 */
namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetGraspBillFile (下载单据单个附件).
    /// </summary>
    public class GraspBillFile
    {
        public string TimeStamp { get; set; }
        public string OMSWebKey { get; set; }
        public string UserID { get; set; }
        public string Param { get; set; }
        public string ID { get; set; }
        public string DeptID { get; set; }
        public string FilePath { get; set; }
        public string FilePathOr { get; set; }
        public string FileDirectory { get; set; }
        public string Type { get; set; }
    }
}

/*
 * Nests one ImageListInfo record beside a department id, a serial number and a list of
 * UploadImageBillindexList entries. The single image record and the list are independent of each
 * other, and both stay null unless assigned.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    public class UploadImageRootObject
    {
        public ImageListInfo ImageList { get; set; }
        public string DepartmentID { get; set; }
        public string PAD_Serial_number { get; set; }
        public List<UploadImageBillindexList> Noticevountdata { get; set; }

        public class ImageListInfo
        {
            public string FormNumber { get; set; }
            public string ImageName { get; set; }
            public string ImageType { get; set; }
            public string AddWho { get; set; }
            public string Order_ID { get; set; }
            public string RFID { get; set; }
            public string FormType { get; set; }
            public string Remark { get; set; }
            public string IndexPrefix { get; set; }
        }
    }
}

using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// Header record for an uploaded image set; detail records are kept in Lupimage.
    /// </summary>
    public class Belrator_UpimageModel
    {
        public string Num { get; set; }
        public string ImgIn { get; set; }
        public string Name { get; set; }
        public string billdate { get; set; }

        public string comment { get; set; }

        public string typename { get; set; }

        public string loginname { get; set; }

        public string times { get; set; }
        public string address { get; set; }
        public string viewName { get; set; }
        public string viewId { get; set; }

        private List<Belrator_UpimageDetaModel> _lupimage;

        public List<Belrator_UpimageDetaModel> Lupimage
        {
            // The list is created on first read, so Lupimage never returns null unless a caller
            // assigns null through the setter.
            get { if (_lupimage == null) _lupimage = new List<Belrator_UpimageDetaModel>(); return _lupimage; }
            set { _lupimage = value; }
        }
    }

    public class Belrator_UpimageDetaModel
    {
        public string Num { get; set; }
        public string ImgIn { get; set; }
        public string Name { get; set; }
        public string billdate { get; set; }

        public string comment { get; set; }

        public string typename { get; set; }

        public string loginname { get; set; }

        public string times { get; set; }
        public string address { get; set; }
        public string publicId { get; set; }
        public string pageType { get; set; }
    }
}

/*
 * String-only transfer types for an uploaded image set: Belrator_UpimageModel is the header, and
 * its list properties hold Belrator_UpimageDetaModel detail records. Neither type validates or
 * converts anything, so dates, sizes and positions are kept as text. Several properties are
 * aliases that read and write another member's storage, so both names always hold one value.
 * Lupimage is the only list the header creates on demand; its other lists read null until
 * assigned. This using supplies List<T>.
 */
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
        /// <summary>
        /// detalist is also the storage behind DetaList, but unlike Lupimage it is not created on
        /// read, so both names return null until one of them is assigned.
        /// </summary>
        public List<Belrator_UpimageDetaModel> detalist { get; set; }
        public string pvalue { get; set; }
        public string txtUrl { get; set; }
        public string babtitle { get; set; }
        public string imgsrc { get; set; }
        /// <summary>
        /// AMYDpLogPrintList, url, Listchilder, E_publicationsListDetails, Belrator_UpimageDetaList
        /// and li_Data are separate lists, so records added to one, or to Lupimage, never appear in
        /// another.
        /// </summary>
        public List<Belrator_UpimageDetaModel> AMYDpLogPrintList { get; set; }
        public string PageId { get; set; }
        public string Pagename { get; set; }
        public string PageNum { get; set; }
        public string Papername { get; set; }
        public List<Belrator_UpimageDetaModel> DetaList { get { return detalist; } set { detalist = value; } } // same value as detalist: JSON names match case-insensitively
        public string _id { get; set; }
        public string imagename { get; set; }
        /// <summary>
        /// pagenum shares PageNum's value: setting pagenum to "3" makes PageNum read "3". The value
        /// stays text, not a number.
        /// </summary>
        public string pagenum { get { return PageNum; } set { PageNum = value; } }
        public List<Belrator_UpimageDetaModel> E_publicationsListDetails { get; set; }
        public string imgtime { get; set; }
        public string title { get; set; }
        /// <summary>
        /// name and Name are one value, so assigning either one overwrites the other.
        /// </summary>
        public string name { get { return Name; } set { Name = value; } }
        public string btid { get; set; }
        /// <summary>
        /// url holds a list of detail records, not a link string, and reads null until assigned.
        /// </summary>
        public List<Belrator_UpimageDetaModel> url { get; set; }
        public string Drchecktime { get; set; }
        public string Drstatus { get; set; }
        public string drEidforEmpl { get; set; }
        public string picType { get; set; }
        public List<Belrator_UpimageDetaModel> Listchilder { get; set; }
        public string Drchildname { get; set; }
        /// <summary>
        /// ID and _id are independent auto-properties here; setting one does not change the other.
        /// </summary>
        public string ID { get; set; }
        public string Content { get; set; }
        public string Operator { get; set; }
        /// <summary>
        /// In the header, ETypeId is its own auto-property, unlike the detail type, where ETypeId
        /// reads and writes eTypeid.
        /// </summary>
        public string ETypeId { get; set; }
        public List<Belrator_UpimageDetaModel> Belrator_UpimageDetaList { get; set; }
        public string SortID { get; set; }
        public string ImageKey { get; set; }
        public string scorderno { get; set; }
        public string pock { get; set; }
        public string OrderSourceSystems { get; set; }
        public string LocalJpgAddress { get; set; }
        public string LocalJpgAddressTWo { get; set; }
        public string WoCode { get; set; }
        public string Img_Name { get; set; }
        public string Img_Mid { get; set; }
        public string Lookup_id { get; set; }
        public string Belrator_Upimage_detaID { get; set; }
        public List<Belrator_UpimageDetaModel> li_Data { get; set; }
    }

    /// <summary>
    /// A single image detail record made only of strings with no initialisers, so every member
    /// reads null until set. It holds no lists of its own.
    /// </summary>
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
        /// <summary>
        /// pageType is shared storage for pagetype and PageType, so setting PageType to "2" makes
        /// all three names read "2".
        /// </summary>
        public string pageType { get; set; }
        public string customerref { get; set; }
        public string pagedetailtype { get; set; }
        public string BType { get; set; }
        public string BaSTypeid { get; set; }
        public string baFilePath { get; set; }
        public string baTitle { get; set; }
        public string baDesc { get; set; }
        public string bTypeid { get; set; }
        public string pagetype { get { return pageType; } set { pageType = value; } }
        public string Fileurl { get; set; }
        public string SmallImageUrl { get; set; }
        public string mediumFileurl { get; set; }
        public string largeFileurl { get; set; }
        public string remark { get; set; }
        public string UpDate { get; set; }
        /// <summary>
        /// The four edge values are strings, so any layout code must parse them before doing
        /// arithmetic, and an unset edge reads null rather than 0.
        /// </summary>
        public string kuangleft { get; set; }
        public string kuangtop { get; set; }
        public string kuangright { get; set; }
        public string kuangdown { get; set; }
        /// <summary>
        /// Remarks is separate storage; only Remark (below) aliases remark.
        /// </summary>
        public string Remarks { get; set; }
        public string Date { get; set; }
        public string ImageName1 { get; set; }
        public string PaperZiKuType { get; set; }
        public string id { get; set; }
        public string imgsrc { get; set; }
        public string beizhu { get; set; }
        public string linkurl { get; set; }
        public string outurl { get; set; }
        public string linktype { get; set; }
        public string linkvalue { get; set; }
        public string Drpath { get; set; }
        public string groupname { get; set; }
        public string step { get; set; }
        public string drEditOtherid { get; set; }
        public string drTippoints { get; set; }
        public string Drchecktime { get; set; }
        public string drIdcard { get; set; }
        public string Drstatusdetail { get; set; }
        public string dretitle { get; set; }
        public string eTypeid { get; set; }
        public string picType { get; set; }
        public string FATQD00 { get; set; }
        public string FATQD01 { get; set; }
        public string FATQD02 { get; set; }
        public string FATQD03 { get; set; }
        public string FATQD04 { get; set; }
        /// <summary>
        /// ETypeId reads and writes eTypeid, so the two casings always hold one value.
        /// </summary>
        public string ETypeId { get { return eTypeid; } set { eTypeid = value; } }
        public string scorderno { get; set; }
        public string Speed { get; set; }
        public string speedxt { get; set; }
        public string hsup { get; set; }
        public string pszie { get; set; }
        public string pptsh { get; set; }
        public string BusinessType { get; set; }
        public string PageType { get { return pageType; } set { pageType = value; } }
        /// <summary>
        /// ID and id are one value here, unlike in the header type.
        /// </summary>
        public string ID { get { return id; } set { id = value; } }
        public string ImageName { get; set; }
        public string ImageUrl { get; set; }
        public string UploadTime { get; set; }
        public string Remark { get { return remark; } set { remark = value; } }
        public string TypeID { get; set; }
        public string Img_Name { get; set; }
        /// <summary>
        /// Img_Top, Img_Left, Img_Width and Img_Hgith hold position and size as text, so callers
        /// parse them before use. Each one reads null until set.
        /// </summary>
        public string Img_Top { get; set; }
        public string Img_Left { get; set; }
        public string Img_Width { get; set; }
        public string Img_Hgith { get; set; }
        public string Img_Type { get; set; }
        public string Page_Type { get; set; }
    }
}

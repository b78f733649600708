/*
 * Stores the images sent with a pick or completion submission as attachments of the source bill.
 * The type selects which model the object is converted to. Up to four base64 image texts are
 * gathered from that model, and a lookup by the source bill number fills the file-list value and
 * the names. Each image is then decoded and written through UploadRecordWriter.Upload and
 * ExecuteSqlInsertImg. One closing statement built from the file-list value runs after the loop.
 * Each image has its own try, so one bad image makes the result false without stopping the rest.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.Xsl;
using Model.JsonClass;
using System.Web;
using System.IO;
using DBUtility;
using Holders;

namespace DBUtility.PhoneInterface
{
    //通过抓取系统-工单发料单号提交备料
    public partial class SubMitPickCompletionDAL
    {
        /// <summary>
        /// Model is taken as object and converted at run time in each branch, so a caller can pass
        /// either model type under the matching type text.
        /// </summary>
        public bool FileEnclosureGM(string type, object Model)
        {
            SubmitPickBillDataByGraspGM DataPickModel = null;
            SubmitCompletionBillDataByGraspGM DataCompletionModel = null;

            string FSBL = "";
            string strfilename = "";
            string strAFfilenameList = "";
            string AFFileName = "";
            string AFFileGUID = "";
            string AFFileShowName = "";
            bool saved = true;

            List<string> List = new List<string>();

            // Any type other than this resource text goes to the completion branch below.
            if (type == StringResources.GetString(9113427))  //领料申请提交备料
            {
                // The cast goes through dynamic, so the conversion is checked only at run time and
                // throws if Model holds some other type.
                DataPickModel = (SubmitPickBillDataByGraspGM)(dynamic)Model;
                // Each image text is added when its emptiness flag (1 for null or empty, 0
                // otherwise) equals the constant. The list keeps C2 to C5 order, so a position
                // follows which fields were filled, not which field it came from.
                if ((string.IsNullOrEmpty(DataPickModel.BillIndex.C2) ? 1 : 0) == IntConstants.Get(343228))
                {
                    List.Add(DataPickModel.BillIndex.C2);
                }
                if ((string.IsNullOrEmpty(DataPickModel.BillIndex.C3) ? 1 : 0) == IntConstants.Get(343232))
                {
                    List.Add(DataPickModel.BillIndex.C3);
                }
                if ((string.IsNullOrEmpty(DataPickModel.BillIndex.C4) ? 1 : 0) == IntConstants.Get(343236))
                {
                    List.Add(DataPickModel.BillIndex.C4);
                }
                if ((string.IsNullOrEmpty(DataPickModel.BillIndex.C5) ? 1 : 0) == IntConstants.Get(343240))
                {
                    List.Add(DataPickModel.BillIndex.C5);
                }
                // SqlText doubles single quotes in the bill number. A null number leaves nothing
                // between the two resource texts, because concatenation treats null as empty.
                FSBL = StringResources.GetString(9140631) + SqlText(DataPickModel.BillIndex.HOUMABILL) + StringResources.GetString(9114618);

                var Dt_AF = DtHelper.GetWebSQLHelper(DataPickModel.DbName).Query(FSBL).Tables[IntConstants.Get(343244)];
                // When the lookup fails this row check, the file-list value and the names stay
                // empty, and the loop still runs with them.
                if (Dt_AF.Rows.Count > IntConstants.Get(343248))
                {
                    // Convert.ToString turns a DBNull cell into an empty string rather than
                    // throwing.
                    strAFfilenameList = Convert.ToString(Dt_AF.Rows[IntConstants.Get(343252)][StringResources.GetString(9066600)]);
                    strfilename = Billtype.GetBillTypeName(DataPickModel.DbName, StringResources.GetString(9114665));
                    AFFileGUID = StringResources.GetString(9114665);
                    AFFileName = Convert.ToString(Dt_AF.Rows[IntConstants.Get(343256)][StringResources.GetString(9114682)]);
                    AFFileShowName = Convert.ToString(Dt_AF.Rows[IntConstants.Get(343260)][StringResources.GetString(362737)]);
                }
                for (int i = IntConstants.Get(343264); i < List.Count; i += IntConstants.Get(343292))
                {
                    try
                    {
                        // Text that is not valid base64 throws FormatException here. The catch
                        // turns that into a false result while the remaining images are still
                        // tried.
                        byte[] Image = Convert.FromBase64String(List[i]);

                        // Reading the stream for its full length gives back the bytes just
                        // decoded, so the content of Image is unchanged.
                        MemoryStream mStream = new MemoryStream(Image);
                        BinaryReader binRead = new BinaryReader(mStream);
                        Image = binRead.ReadBytes(Convert.ToInt32(mStream.Length));

                        // Dictionary.Add throws on a repeated key, which would fail this image
                        // only.
                        Dictionary<string, object> Upload_Parameter_JS = new Dictionary<string, object>();
                        Upload_Parameter_JS.Add(StringResources.GetString(6189006), strfilename);
                        Upload_Parameter_JS.Add(StringResources.GetString(6189021), strAFfilenameList);
                        Upload_Parameter_JS.Add(StringResources.GetString(1686962), AFFileShowName);

                        string cuAccount = StringResources.GetString(358893);

                        DateTime now = DateTime.Now;
                        // The stored name is AFFileName, then the local time formatted by a
                        // resource pattern with three resource substrings removed, then a resource
                        // suffix. The time is read again for each image.
                        Upload_Parameter_JS.Add(cuAccount, AFFileName + now.ToString(StringResources.GetString(64649)).Replace(StringResources.GetString(26802), "").Replace(StringResources.GetString(27119), "").Replace(StringResources.GetString(35630), "") + StringResources.GetString(22588));
                        Upload_Parameter_JS.Add(StringResources.GetString(6189036), StringResources.GetString(6189049));
                        Upload_Parameter_JS.Add(StringResources.GetString(359048), "");
                        Upload_Parameter_JS.Add(StringResources.GetString(6189056), "");

                        // The upload record is written before the image insert below. If the
                        // insert then throws, nothing here undoes that record.
                        var cs = UploadRecordWriter.Upload(DtHelper.GetWebSQLHelper(DataPickModel.DbName), StringResources.GetString(6189075), Upload_Parameter_JS);
                        // string.Concat joins the entries in index order, and any slot left unset
                        // counts as empty.
                        string[] FileUP_AF = new string[IntConstants.Get(343268)];
                        FileUP_AF[IntConstants.Get(343272)] = StringResources.GetString(6189114);
                        FileUP_AF[IntConstants.Get(343276)] = strAFfilenameList;
                        FileUP_AF[IntConstants.Get(343280)] = StringResources.GetString(6189492);
                        FileUP_AF[IntConstants.Get(343284)] = strfilename;
                        FileUP_AF[IntConstants.Get(343288)] = StringResources.GetString(5516633);
                        string multiArray = string.Concat(FileUP_AF);
                        // The joined text is the statement that receives Image as its binary
                        // value.
                        int loadAF = DtHelper.GetWebSQLHelper(DataPickModel.DbName).ExecuteSqlInsertImg(multiArray, Image);
                    }
                    catch (Exception ex)
                    { saved = false; }
                }
                // Runs once after the loop, even when no image was listed or every image failed.
                // It is outside any try, so a failure here throws out of the method instead of
                // returning false.
                string data_QRCODE = string.Format(StringResources.GetString(9140949), strAFfilenameList);
                int loadInt = DtHelper.GetWebSQLHelper(DataPickModel.DbName).ExecuteSql(data_QRCODE);
            }
            else   //完工单提交备料
            {
                DataCompletionModel = (SubmitCompletionBillDataByGraspGM)(dynamic)Model;
                // Same flow as the pick branch, with Image1 to Image4 as the sources and
                // SourceBillNo as the lookup key.
                if ((string.IsNullOrEmpty(DataCompletionModel.billIndex.Image1) ? 1 : 0) == IntConstants.Get(343300))
                {
                    List.Add(DataCompletionModel.billIndex.Image1);
                }
                if ((string.IsNullOrEmpty(DataCompletionModel.billIndex.Image2) ? 1 : 0) == IntConstants.Get(343304))
                {
                    List.Add(DataCompletionModel.billIndex.Image2);
                }
                if ((string.IsNullOrEmpty(DataCompletionModel.billIndex.Image3) ? 1 : 0) == IntConstants.Get(343308))
                {
                    List.Add(DataCompletionModel.billIndex.Image3);
                }
                if ((string.IsNullOrEmpty(DataCompletionModel.billIndex.Image4) ? 1 : 0) == IntConstants.Get(343312))
                {
                    List.Add(DataCompletionModel.billIndex.Image4);
                }
                // A different query prefix from the pick branch, with the same suffix and the same
                // quote doubling.
                FSBL = StringResources.GetString(9141523) + SqlText(DataCompletionModel.billIndex.SourceBillNo) + StringResources.GetString(9114618);

                System.Data.DataTable Dt_AF = DtHelper.GetWebSQLHelper(DataCompletionModel.DbName).Query(FSBL).Tables[IntConstants.Get(343316)];
                if (Dt_AF.Rows.Count > IntConstants.Get(343320))
                {
                    strAFfilenameList = Convert.ToString(Dt_AF.Rows[IntConstants.Get(343324)][StringResources.GetString(9066600)]);
                    // This bill-type key is the same fixed value that SubmitCompletionBillDataGM
                    // passes in its header statement.
                    strfilename = Billtype.GetBillTypeName(DataCompletionModel.DbName, StringResources.GetString(9115286));
                    AFFileGUID = StringResources.GetString(9115286);
                    AFFileName = Convert.ToString(Dt_AF.Rows[IntConstants.Get(343328)][StringResources.GetString(9114682)]);
                    AFFileShowName = Convert.ToString(Dt_AF.Rows[IntConstants.Get(343332)][StringResources.GetString(362737)]);
                }
                for (int i = IntConstants.Get(343336); i < List.Count; i += IntConstants.Get(343364))
                {
                    try
                    {
                        byte[] Image = Convert.FromBase64String(List[i]);

                        MemoryStream mStream = new MemoryStream(Image);
                        BinaryReader binRead = new BinaryReader(mStream);
                        Image = binRead.ReadBytes(Convert.ToInt32(mStream.Length));

                        Dictionary<string, object> Upload_Parameter_JS = new Dictionary<string, object>();
                        Upload_Parameter_JS.Add(StringResources.GetString(6189006), strfilename);
                        Upload_Parameter_JS.Add(StringResources.GetString(6189021), strAFfilenameList);
                        Upload_Parameter_JS.Add(StringResources.GetString(1686962), AFFileShowName);

                        string cuAccount = StringResources.GetString(358893);

                        DateTime now = DateTime.Now;
                        Upload_Parameter_JS.Add(cuAccount, AFFileName + now.ToString(StringResources.GetString(64649)).Replace(StringResources.GetString(26802), "").Replace(StringResources.GetString(27119), "").Replace(StringResources.GetString(35630), "") + StringResources.GetString(22588));
                        Upload_Parameter_JS.Add(StringResources.GetString(6189036), StringResources.GetString(6189049));
                        Upload_Parameter_JS.Add(StringResources.GetString(359048), "");
                        Upload_Parameter_JS.Add(StringResources.GetString(6189056), "");

                        var cs = UploadRecordWriter.Upload(DtHelper.GetWebSQLHelper(DataCompletionModel.DbName), StringResources.GetString(6189075), Upload_Parameter_JS);
                        string[] FileUP_AF = new string[IntConstants.Get(343340)];
                        FileUP_AF[IntConstants.Get(343344)] = StringResources.GetString(6189114);
                        FileUP_AF[IntConstants.Get(343348)] = strAFfilenameList;
                        FileUP_AF[IntConstants.Get(343352)] = StringResources.GetString(6189492);
                        FileUP_AF[IntConstants.Get(343356)] = strfilename;
                        FileUP_AF[IntConstants.Get(343360)] = StringResources.GetString(5516633);
                        string multiArray = string.Concat(FileUP_AF);
                        int loadAF = DtHelper.GetWebSQLHelper(DataCompletionModel.DbName).ExecuteSqlInsertImg(multiArray, Image);
                    }
                    catch (Exception ex)
                    { saved = false; }
                }
                // As in the pick branch, this runs unguarded after the loop, whatever the uploads
                // did.
                string data_QRCODE = string.Format(StringResources.GetString(9140949), strAFfilenameList);
                int loadInt = DtHelper.GetWebSQLHelper(DataCompletionModel.DbName).ExecuteSql(data_QRCODE);
            }
            // False whenever any image failed; otherwise the result also depends on the constant
            // check.
            return saved && IntConstants.Get(343368) != 0;
        }
    }
}

/*
 * Writes a product's pictures into the database named by UPback.DBName, keyed by UPback.name. For
 * each PictureList entry the loop visits, the bytes are Base64 encoded and formatted, and
 * PublicClassInfo.ReturnElementValue turns that text and a numbered picture type into a list of
 * values. In the first stage, an existence query picks an update or a dated insert statement,
 * which CommandRunner runs with one list value. In the second stage, image bytes are either
 * written at a location read from a found row, or a new row is inserted and bytes are written
 * twice, the second time with a computed sort number.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System;
using Model.JsonClass;

using System.Linq.Expressions;
using Holders;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public void ModifyImage(PTypeRootObject UPback) {
            DataTable dt = new DataTable();
            PublicClassInfo Hcls = new PublicClassInfo();
       
            string BGImage = "";
            try
            {
                // Start index and step both come from constants, so the loop need not visit every
                // picture.
                for (int i = IntConstants.Get(286036); i < UPback.PictureList.Count; i += IntConstants.Get(286248))
                {
                    var item = UPback.PictureList[i];
                    string psn2 = ObjectTextFormatter.Format(Convert.ToBase64String(item)).Trim();
                    // The entry is processed only when the empty-text test (1 for empty, 0
                    // otherwise) equals the constant. psn2 is the trimmed Base64 text, while field
                    // below is the untrimmed one.
                    if ((string.IsNullOrEmpty(psn2) ? 1 : 0) == IntConstants.Get(286040))
                    {
                        PublicClassInfo Hcls2 = Hcls;
                        string psn3 = UPback.PictureType;
                        var source = UPback.DBName;
                        // The suffix is the loop index plus a constant, which gives the picture
                        // type a per-position number.
                        int len = i + IntConstants.Get(286044);
                        List<object> htlist = Hcls2.ReturnElementValue(psn2, psn3 + len.ToString(), source);
                        string name = UPback.name;
                        string field = ObjectTextFormatter.Format(Convert.ToBase64String(item));

                        // The existence query joins resource fragments with the product name and
                        // the encoded text. The row count compared with the threshold constant
                        // picks the update or the insert.
                        string[] parts = new string[IntConstants.Get(286048)];
                        parts[IntConstants.Get(286052)] = StringResources.GetString(4724783);
                        parts[IntConstants.Get(286056)] = name;
                        parts[IntConstants.Get(286060)] = StringResources.GetString(4724884);
                        parts[IntConstants.Get(286064)] = field;
                        parts[IntConstants.Get(286068)] = StringResources.GetString(30185);
                        BGImage = string.Concat(parts);
                        dt = DtHelper.GetWebSQLHelper(source).Query(BGImage).Tables[IntConstants.Get(286072)];

                        if (dt.Rows.Count > IntConstants.Get(286076))
                        {
                            string[] updateParts = new string[IntConstants.Get(286080)];
                            updateParts[IntConstants.Get(286084)] = StringResources.GetString(4724919);
                            updateParts[IntConstants.Get(286088)] = name;
                            updateParts[IntConstants.Get(286092)] = StringResources.GetString(4725059);
                            updateParts[IntConstants.Get(286096)] = field;
                            updateParts[IntConstants.Get(286100)] = StringResources.GetString(30185);
                            BGImage = string.Concat(updateParts);
                        }
                        else
                        {
                            DateTime now = DateTime.Now;
                            // The insert template takes the name, the encoded text and today's
                            // date from ToShortDateString, whose layout follows the current
                            // culture.
                            BGImage = string.Format(StringResources.GetString(4725094), name, field, now.ToShortDateString());
                        }
                        // The statement runs with one htlist value, formatted as text, as its
                        // extra argument.
                        CommandRunner.Run(DtHelper.GetWebSQLHelper(source), BGImage, ObjectTextFormatter.Format(htlist[IntConstants.Get(286104)]));

                        string[] queryParts = new string[IntConstants.Get(286108)];
                        queryParts[IntConstants.Get(286112)] = StringResources.GetString(6165624);
                        queryParts[IntConstants.Get(286116)] = name;
                        queryParts[IntConstants.Get(286120)] = StringResources.GetString(6165733);
                        // field is parsed as an integer and reduced by a constant. If the text is
                        // not a plain integer, int.Parse throws FormatException, the outer handler
                        // rethrows it, and later pictures are skipped.
                        len = int.Parse(field.Trim()) - IntConstants.Get(286128);
                        queryParts[IntConstants.Get(286124)] = len.ToString();
                        queryParts[IntConstants.Get(286132)] = StringResources.GetString(30185);
                        BGImage = string.Concat(queryParts);
                        dt = DtHelper.GetWebSQLHelper(source).Query(BGImage).Tables[IntConstants.Get(286136)];

                        if (dt.Rows.Count > IntConstants.Get(286140))
                        {
                            // A found row supplies a trimmed column value that completes the
                            // statement, and the image bytes are written there.
                            BGImage = StringResources.GetString(6165770) + Convert.ToString(dt.Rows[IntConstants.Get(286144)][StringResources.GetString(6165865)]).Trim() + StringResources.GetString(28787);
                            DtHelper.GetWebSQLHelper(source).ExecuteSqlInsertImg(BGImage, ByteArrayCaster.ToBytes(htlist[IntConstants.Get(286148)]));
                        }
                        else
                        {
                            string[] insertParts = new string[IntConstants.Get(286152)];
                            insertParts[IntConstants.Get(286156)] = StringResources.GetString(6166224);
                            insertParts[IntConstants.Get(286160)] = name;
                            insertParts[IntConstants.Get(286164)] = StringResources.GetString(6166305);
                            len = int.Parse(field.Trim()) - IntConstants.Get(286172);
                            insertParts[IntConstants.Get(286168)] = len.ToString();
                            insertParts[IntConstants.Get(286176)] = StringResources.GetString(511289);
                            BGImage = string.Concat(insertParts);
                            // Three writes follow in this order: a row insert built from the name
                            // and the parsed number, an image write from a template formatted with
                            // the name, and a sort-numbered image write.
                            DtHelper.GetWebSQLHelper(source).ExecuteSql(BGImage);

                            BGImage = string.Format(StringResources.GetString(6165890), name);
                            DtHelper.GetWebSQLHelper(source).ExecuteSqlInsertImg(BGImage, ByteArrayCaster.ToBytes(htlist[IntConstants.Get(286180)]));

                            // s starts from a constant. If the query returns rows, s becomes the
                            // first cell, and a DBNull cell becomes an empty string that int.Parse
                            // rejects. Otherwise the constant is added to s.
                            int s = IntConstants.Get(286184);
                            string psn = StringResources.GetString(6165981);
                            DataTable sortTable = DtHelper.GetWebSQLHelper(source).Query(psn).Tables[IntConstants.Get(286188)];
                            if (sortTable.Rows.Count > IntConstants.Get(286192))
                            {
                                s = int.Parse(Convert.ToString(sortTable.Rows[IntConstants.Get(286196)][IntConstants.Get(286200)]));
                            }
                            else
                            {
                                s += IntConstants.Get(286204);
                            }

                            string[] sortParts = new string[IntConstants.Get(286208)];
                            sortParts[IntConstants.Get(286212)] = StringResources.GetString(6166088);
                            sortParts[IntConstants.Get(286216)] = name;
                            sortParts[IntConstants.Get(286220)] = StringResources.GetString(64599);
                            // The number is parsed again from the same text and reduced by its own
                            // constant, then it and s are placed between separator fragments.
                            len = int.Parse(field.Trim()) - IntConstants.Get(286228);
                            sortParts[IntConstants.Get(286224)] = len.ToString();
                            sortParts[IntConstants.Get(286232)] = StringResources.GetString(64599);
                            sortParts[IntConstants.Get(286236)] = s.ToString();
                            sortParts[IntConstants.Get(286240)] = StringResources.GetString(64606);
                            BGImage = string.Concat(sortParts);
                            DtHelper.GetWebSQLHelper(source).ExecuteSqlInsertImg(BGImage, ByteArrayCaster.ToBytes(htlist[IntConstants.Get(286244)]));
                        }
                    }
                }
            }
            catch
            {
                // throw; keeps the original stack trace, so the caller sees the first failure and
                // no later picture is written.
                throw;
            }
        }
    }
}

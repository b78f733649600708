/*
 * Saves pictures for the product given by ptypeId into the database named by UPback.DBName, in the
 * same two stages as ModifyImage. For each visited PictureList entry, the Base64 text is checked
 * for an existing record, and an update or a dated insert runs through CommandExecutor with one
 * value from ReturnElementValue. The image bytes are then written either at a location read from a
 * found row or as new image rows with a computed sort number. Unlike ModifyImage, the key is the
 * ptypeId argument, no ExecuteSql insert comes before the image writes, and the second stage
 * discards its exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Holders;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public void SaveImage(PTypeRootObject UPback, string ptypeId)
        {
            DataTable dt = new DataTable();
            PublicClassInfo pCls = new PublicClassInfo();
            string returnstr = "";
            try
            {
                // Start index and step come from constants. The current entry's Base64 text is
                // recomputed at each use rather than stored.
                for (int i = IntConstants.Get(285848); i < UPback.PictureList.Count; i += IntConstants.Get(286032))
                {
                    // Work is done only when the empty-text flag (1 when the formatted text is
                    // empty, 0 otherwise) equals the constant.
                    if ((string.IsNullOrEmpty(ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i])).Trim()) ? 1 : 0) == IntConstants.Get(285852))
                    {
                        PublicClassInfo pCls1 = pCls;

                        string SPath = ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i])).Trim();
                        string fullName = UPback.PictureType;
                        int next = i + IntConstants.Get(285856);
                        // pTAll supplies one value that is passed as text to CommandExecutor, and
                        // values at constant indexes are cast to byte arrays for
                        // ExecuteSqlInsertImg.
                        List<object> pTAll = pCls1.ReturnElementValue(SPath, fullName + next.ToString(), UPback.DBName);

                        // The lookup joins resource fragments with ptypeId and the untrimmed
                        // encoded text. A row count above the threshold constant selects the
                        // update statement, otherwise the dated insert is used.
                        string[] t1 = new string[IntConstants.Get(285860)];
                        t1[IntConstants.Get(285864)] = StringResources.GetString(4724783);
                        t1[IntConstants.Get(285868)] = ptypeId;
                        t1[IntConstants.Get(285872)] = StringResources.GetString(4724884);
                        t1[IntConstants.Get(285876)] = ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i]));
                        t1[IntConstants.Get(285880)] = StringResources.GetString(30185);
                        returnstr = string.Concat(t1);
                        dt = DtHelper.GetWebSQLHelper(UPback.DBName).Query(returnstr).Tables[IntConstants.Get(285884)];
                        if (dt.Rows.Count > IntConstants.Get(285888))
                        {
                            string[] t2 = new string[IntConstants.Get(285892)];
                            t2[IntConstants.Get(285896)] = StringResources.GetString(4724919);
                            t2[IntConstants.Get(285900)] = ptypeId;
                            t2[IntConstants.Get(285904)] = StringResources.GetString(4725059);
                            t2[IntConstants.Get(285908)] = ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i]));
                            t2[IntConstants.Get(285912)] = StringResources.GetString(30185);
                            returnstr = string.Concat(t2);
                        }
                        else
                        {
                            string prefix = StringResources.GetString(4725094);
                            string propName = ptypeId;
                            string title = ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i]));
                            DateTime dt1 = DateTime.Now;
                            // ToShortDateString uses the current culture, so the stored date
                            // layout depends on the server's settings.
                            returnstr = string.Format(prefix, propName, title, dt1.ToShortDateString());
                        }

                        // This statement runs before the inner try, so an exception here reaches
                        // the outer handler and stops the loop.
                        CommandExecutor.Execute(DtHelper.GetWebSQLHelper(UPback.DBName), returnstr, ObjectTextFormatter.Format(pTAll[IntConstants.Get(285916)]));
                        try
                        {
                            string[] t3 = new string[IntConstants.Get(285920)];
                            t3[IntConstants.Get(285924)] = StringResources.GetString(6165624);
                            t3[IntConstants.Get(285928)] = ptypeId;
                            t3[IntConstants.Get(285932)] = StringResources.GetString(6165733);
                            int titleIndex = IntConstants.Get(285936);
                            // The encoded text is parsed as an integer and a constant is
                            // subtracted. Text that is not an integer throws FormatException,
                            // which the empty catch absorbs, so the first-stage write stays and
                            // the loop moves to the next entry.
                            next = int.Parse(ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i])).Trim()) - IntConstants.Get(285940);
                            t3[titleIndex] = next.ToString();
                            t3[IntConstants.Get(285944)] = StringResources.GetString(30185);
                            returnstr = string.Concat(t3);
                            dt = DtHelper.GetWebSQLHelper(UPback.DBName).Query(returnstr).Tables[IntConstants.Get(285948)];
                            if (dt.Rows.Count > IntConstants.Get(285952))
                            {
                                // A found row supplies a trimmed column value that completes the
                                // statement for the image bytes.
                                returnstr = StringResources.GetString(6165770) + Convert.ToString(dt.Rows[IntConstants.Get(285956)][StringResources.GetString(6165865)]).Trim() + StringResources.GetString(28787);
                                DtHelper.GetWebSQLHelper(UPback.DBName).ExecuteSqlInsertImg(returnstr, ByteArrayCaster.ToBytes(pTAll[IntConstants.Get(285960)]));
                            }
                            else
                            {
                                returnstr = string.Format(StringResources.GetString(6165890), ptypeId);
                                DtHelper.GetWebSQLHelper(UPback.DBName).ExecuteSqlInsertImg(returnstr, ByteArrayCaster.ToBytes(pTAll[IntConstants.Get(285964)]));
                                // sortId starts from a constant and takes the first cell of the
                                // maxQuery result when its row count passes the threshold.
                                // Otherwise a constant is added to it.
                                int sortId = IntConstants.Get(285968);
                                string maxQuery = StringResources.GetString(6165981);
                                DataTable maxTable = DtHelper.GetWebSQLHelper(UPback.DBName).Query(maxQuery).Tables[IntConstants.Get(285972)];
                                if (maxTable.Rows.Count > IntConstants.Get(285976))
                                {
                                    sortId = int.Parse(Convert.ToString(maxTable.Rows[IntConstants.Get(285980)][IntConstants.Get(285984)]));
                                }
                                else
                                {
                                    sortId += IntConstants.Get(285988);
                                }
                                string[] t4 = new string[IntConstants.Get(285992)];
                                t4[IntConstants.Get(285996)] = StringResources.GetString(6166088);
                                t4[IntConstants.Get(286000)] = ptypeId;
                                t4[IntConstants.Get(286004)] = StringResources.GetString(64599);
                                int parentIndex = IntConstants.Get(286008);
                                // The number is parsed again and the constant subtracted, then
                                // placed with sortId between separator fragments for the final
                                // image write.
                                next = int.Parse(ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i])).Trim()) - IntConstants.Get(286012);
                                t4[parentIndex] = next.ToString();
                                t4[IntConstants.Get(286016)] = StringResources.GetString(64599);
                                t4[IntConstants.Get(286020)] = sortId.ToString();
                                t4[IntConstants.Get(286024)] = StringResources.GetString(64606);
                                returnstr = string.Concat(t4);
                                DtHelper.GetWebSQLHelper(UPback.DBName).ExecuteSqlInsertImg(returnstr, ByteArrayCaster.ToBytes(pTAll[IntConstants.Get(286028)]));
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
                // throw; passes the original exception, with its stack trace, to the caller.
                throw;
            }
        }

    }
}

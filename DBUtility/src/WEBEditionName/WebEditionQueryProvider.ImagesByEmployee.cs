using Holders;
using Model;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the group's images for the page type. A dateType of "0" selects today; any other
        /// value selects the last seven days. A null dateType throws here. The result is never null
        /// and is empty when nothing matches.
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            string dateTypeWhere = "";
            if (dateType.Equals("0"))
            {
                // DATEDIFF by DAY counts calendar-day boundaries, so this matches everything since
                // midnight today rather than the last 24 hours.
                dateTypeWhere = " and DATEDIFF(DAY,AddTime,GETDATE())=0 ";
            }
            else
            {
                // Subtracting 7 from GETDATE() keeps the time of day. Run at 15:00, it matches
                // rows from 15:00 seven days earlier onward.
                dateTypeWhere = " and AddTime>=GETDATE()-7 ";
            }
            // The id is spliced into quoted SQL literals, so single quotes are doubled. A null id
            // stays null, and string.Concat treats it as empty.
            string safeTypeId = eTypeid == null ? null : eTypeid.Replace("'", "''");
            string[] sql = new string[5];
            sql[0] = StringResources.GetString(2033687);
            sql[1] = dateTypeWhere;
            sql[2] = StringResources.GetString(879684);
            sql[3] = safeTypeId;
            sql[4] = StringResources.GetString(880336);
            string upimageinteid = string.Concat(sql);

            // The upload rows are read before the statements below run, so they reflect the state
            // before this refresh.
            DataTable upimageinteTb = DtHelper.GetWebSQLHelper(DbName).Query(upimageinteid).Tables[0];
            StringBuilder builder = new StringBuilder();
            string checkSql = StringResources.GetString(877693);
            string flag = DtHelper.GetWebSQLHelper(DbName).GetSingleString(checkSql, 0);
            if (flag.Equals(StringResources.GetString(22588)))
            {
                builder = new StringBuilder();
                builder.Append(StringResources.GetString(877827));
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder.ToString());
            }
            builder = new StringBuilder();
            builder.Append(StringResources.GetString(877896));
            builder.Append(StringResources.GetString(692861));
            builder.Append(StringResources.GetString(877971));
            builder.Append(StringResources.GetString(878022));
            builder.Append(StringResources.GetString(878071));
            builder.Append(StringResources.GetString(878128));
            builder.Append(StringResources.GetString(878183));
            builder.Append(StringResources.GetString(754923));
            builder.Append(StringResources.GetString(878240));
            builder.Append(StringResources.GetString(878291));
            builder.Append(StringResources.GetString(878346));
            builder.Append(StringResources.GetString(878401));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder.ToString());
            builder = new StringBuilder();
            // Skipping an empty table avoids sending an empty batch.
            if (upimageinteTb.Rows.Count > 0)
            {
                for (int i = 0; i < upimageinteTb.Rows.Count; i += 1)
                {
                    builder.Append(StringResources.GetString(878454));
                    string[] values = new string[21];
                    values[0] = StringResources.GetString(878678);
                    values[1] = EscapeSqlLiteral(upimageinteTb.Rows[i][StringResources.GetString(878701)].ToString());
                    values[2] = StringResources.GetString(64599);
                    values[3] = EscapeSqlLiteral(upimageinteTb.Rows[i][StringResources.GetString(878712)].ToString());
                    values[4] = StringResources.GetString(64599);
                    values[5] = EscapeSqlLiteral(upimageinteTb.Rows[i][StringResources.GetString(878721)].ToString());
                    values[6] = StringResources.GetString(64599);
                    values[7] = EscapeSqlLiteral(upimageinteTb.Rows[i][StringResources.GetString(878738)].ToString());
                    values[8] = StringResources.GetString(64599);
                    values[9] = EscapeSqlLiteral(upimageinteTb.Rows[i][StringResources.GetString(878753)].ToString());
                    values[10] = StringResources.GetString(64599);
                    values[11] = EscapeSqlLiteral(upimageinteTb.Rows[i][StringResources.GetString(878770)].ToString());
                    values[12] = StringResources.GetString(64599);
                    values[13] = EscapeSqlLiteral(upimageinteTb.Rows[i][StringResources.GetString(692554)].ToString());
                    values[14] = StringResources.GetString(64599);
                    values[15] = EscapeSqlLiteral(upimageinteTb.Rows[i][StringResources.GetString(878789)].ToString());
                    values[16] = StringResources.GetString(64599);
                    values[17] = EscapeSqlLiteral(upimageinteTb.Rows[i][StringResources.GetString(878770)].ToString());
                    values[18] = StringResources.GetString(64599);
                    // safeTypeId is already escaped. Escaping it again would turn each quote into
                    // four.
                    values[19] = safeTypeId;
                    values[20] = StringResources.GetString(64606);
                    builder.Append(string.Concat(values));
                }
                DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder.ToString());
            }
            builder = new StringBuilder();
            builder.Append(StringResources.GetString(880459));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder.ToString());
            builder = new StringBuilder();
            builder.Append(StringResources.GetString(879261));
            DataTable imageTb = DtHelper.GetWebSQLHelper(DbName).Query(builder.ToString()).Tables[0];
            List<Belrator_UpimageModel> _listString = new List<Belrator_UpimageModel>();
            if (imageTb != null && imageTb.Rows.Count > 0)
            {
                Belrator_UpimageModel image = null;
                for (int i = 0; i < imageTb.Rows.Count; i += 1)
                {
                    // Only rows whose column equals the same value the flag check compares against
                    // are returned.
                    if (imageTb.Rows[i][StringResources.GetString(878738)].ToString() == StringResources.GetString(22588))
                    {
                        image = new Belrator_UpimageModel();
                        image.pvalue = imageTb.Rows[i][StringResources.GetString(879362)].ToString();
                        image.txtUrl = imageTb.Rows[i][StringResources.GetString(878804)].ToString() + StringResources.GetString(879373) + imageTb.Rows[i][StringResources.GetString(878721)].ToString();
                        image.babtitle = imageTb.Rows[i][StringResources.GetString(878804)].ToString();
                        // One extra query runs per returned image. The value is escaped because it
                        // is concatenated into the SQL.
                        string detailSql = StringResources.GetString(879392) + EscapeSqlLiteral(imageTb.Rows[i][StringResources.GetString(878721)].ToString()) + StringResources.GetString(879497);
                        DataTable detailTb = DtHelper.GetWebSQLHelper(DbName).Query(detailSql).Tables[0];
                        List<Belrator_UpimageDetaModel> details = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel detail = null;
                        if (detailTb != null && detailTb.Rows.Count > 0)
                        {
                            for (int k = 0; k < detailTb.Rows.Count; k += 1)
                            {
                                detail = new Belrator_UpimageDetaModel();
                                detail.BType = detailTb.Rows[k][StringResources.GetString(878701)].ToString();
                                detail.BaSTypeid = detailTb.Rows[k][StringResources.GetString(878753)].ToString();
                                detail.baFilePath = detailTb.Rows[k][StringResources.GetString(878770)].ToString();
                                detail.baTitle = detailTb.Rows[k][StringResources.GetString(692554)].ToString();
                                detail.baDesc = detailTb.Rows[k][StringResources.GetString(878789)].ToString();
                                image.viewId = imageTb.Rows[i][StringResources.GetString(878721)].ToString();
                                // The raw eTypeid goes into the model, not the escaped copy.
                                detail.publicId = eTypeid;
                                detail.pagetype = pagetype;
                                details.Add(detail);
                            }
                        }
                        // When no detail rows exist, the image gets an empty list, never null.
                        image.AMYDpLogPrintList = details;
                        _listString.Add(image);
                    }
                }
            }
            builder = new StringBuilder();
            builder.Append(StringResources.GetString(877827));
            DtHelper.GetWebSQLHelper(DbName).ExecuteSql(builder.ToString());
            return _listString;
        }

#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Doubling quotes protects only values placed inside single-quoted literals. Null passes
        /// through unchanged.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}

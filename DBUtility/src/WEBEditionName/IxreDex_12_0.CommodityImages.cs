/*
 * Reads a product's image rows, runs each image through PublicClassInfo.getImageHash, and writes
 * the results back as batched SQL statements. Also joins a product's tag names into one string,
 * and deletes photos before running follow-up statements that depend on how many rows remain.
 * Every statement is assembled from resource fragments, with ptypeid and count passed through
 * EscapeSqlLiteral and run through DtHelper.GetWebSQLHelper(DbName).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using DBUtility;
using Model.NewModel;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// Works in two passes over two queries for the same ptypeId. The first pass numbers rows
        /// within groups and writes value tuples. The second pass writes one formatted statement
        /// per row. Any exception is swallowed and the failure constant is returned; otherwise the
        /// success constant is returned.
        /// </summary>
        public override int BytePtypeImg(string DbName, string ptypeId)
        {
            try
            {
                int iu = IntConstants.Get(196708);
                string px = "";
                string cx = "";
                PublicClassInfo pb = new PublicClassInfo();
                List<object> ob = new List<object>();
                DataTable dt = new DataTable();
                cx = StringResources.GetString(3187345) + EscapeSqlLiteral(ptypeId) + StringResources.GetString(3187755);
                dt = DtHelper.GetWebSQLHelper(DbName).Query(cx).Tables[IntConstants.Get(196712)];
                cx = "";
                for (int i = IntConstants.Get(196716); i < dt.Rows.Count; i += IntConstants.Get(196792))
                {
                    ob = pb.getImageHash(ByteArrayCaster.ToBytes(dt.Rows[i][StringResources.GetString(3187802)]), Convert.ToString(dt.Rows[i][StringResources.GetString(3187813)]), DbName);

                    // px holds the previous row's group value. The counter steps up while
                    // consecutive rows share a group and restarts when the group changes, so rows
                    // must arrive grouped. For example, groups X, X, Y get start, start+step,
                    // start.
                    if (px == Convert.ToString(dt.Rows[i][StringResources.GetString(3187832)]))
                    {
                        iu = iu + IntConstants.Get(196720);
                    }
                    else
                    {
                        iu = IntConstants.Get(196724);
                    }
                    px = Convert.ToString(dt.Rows[i][StringResources.GetString(3187832)]);
                    // Appends one tuple (group value, counter, first hash element) to the text
                    // already in cx, because slot 0 carries the accumulated text forward.
                    string[] csinf = new string[IntConstants.Get(196728)];
                    csinf[IntConstants.Get(196732)] = cx;
                    csinf[IntConstants.Get(196736)] = StringResources.GetString(525052);
                    csinf[IntConstants.Get(196740)] = Convert.ToString(dt.Rows[i][StringResources.GetString(3187832)]);
                    csinf[IntConstants.Get(196744)] = StringResources.GetString(64599);
                    csinf[IntConstants.Get(196748)] = iu.ToString();
                    csinf[IntConstants.Get(196752)] = StringResources.GetString(64599);
                    csinf[IntConstants.Get(196756)] = ObjectTextFormatter.Format(ob[IntConstants.Get(196760)]);
                    csinf[IntConstants.Get(196764)] = StringResources.GetString(525057);
                    cx = string.Concat(csinf);
                    // Flushes when i is a multiple of the batch constant or is the last row. Since
                    // 0 % n is 0, row 0 always flushes alone. Before running, the trailing char is
                    // trimmed and the statement head is prepended.
                    if (i % IntConstants.Get(196768) == 0 || i == dt.Rows.Count - IntConstants.Get(196772))
                    {
                        string ss1 = StringResources.GetString(525134);
                        string ss2 = cx;
                        char[] trim = new char[IntConstants.Get(196780)];
                        trim[IntConstants.Get(196784)] = (char)IntConstants.Get(196788);
                        cx = ss1 + ss2.TrimEnd(trim);
                        DtHelper.GetWebSQLHelper(DbName).ExecuteSql(cx);
                        cx = "";
                    }
                }
                // The second pass formats each row's first hash element with two of its columns.
                // It flushes with the same modulo-or-last-row rule, without trimming.
                cx = StringResources.GetString(3187847) + EscapeSqlLiteral(ptypeId) + StringResources.GetString(160663);
                dt = DtHelper.GetWebSQLHelper(DbName).Query(cx).Tables[IntConstants.Get(196796)];
                cx = "";
                for (int i = IntConstants.Get(196800); i < dt.Rows.Count; i += IntConstants.Get(196820))
                {
                    ob = pb.getImageHash(ByteArrayCaster.ToBytes(dt.Rows[i][StringResources.GetString(525674)]), Convert.ToString(dt.Rows[i][StringResources.GetString(3187813)]), DbName);
                    cx = cx + string.Format(StringResources.GetString(525702), ObjectTextFormatter.Format(ob[IntConstants.Get(196804)]), Convert.ToString(dt.Rows[i][StringResources.GetString(525970)]), Convert.ToString(dt.Rows[i][StringResources.GetString(525987)]));
                    if (i % IntConstants.Get(196808) == 0 || i == dt.Rows.Count - IntConstants.Get(196812))
                    {
                        DtHelper.GetWebSQLHelper(DbName).ExecuteSql(cx);
                        cx = "";
                    }
                }
                return IntConstants.Get(196824);
            }
            catch (Exception)
            {
                return IntConstants.Get(196828);
            }
        }

        /// <summary>
        /// Appends each row's named column followed by a separator, then trims the trailing char.
        /// With no rows the result is "".
        /// </summary>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string righttag = "";
            sb.Append(StringResources.GetString(523585) + EscapeSqlLiteral(ptypeid) + StringResources.GetString(523819));
            DataTable d = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sb)).Tables[IntConstants.Get(196832)];
            if (d.Rows.Count > IntConstants.Get(196836))
            {
                for (int i = IntConstants.Get(196840); i < d.Rows.Count; i += IntConstants.Get(196844))
                {
                   righttag = righttag + Convert.ToString(d.Rows[i][StringResources.GetString(523896)]) + StringResources.GetString(142693);
                }
            }
            string tags = righttag;
            char[] trim = new char[IntConstants.Get(196848)];
            trim[IntConstants.Get(196852)] = (char)IntConstants.Get(196856);
            return tags.TrimEnd(trim);
        }

        /// <summary>
        /// Runs the delete keyed by ptypeid and count, then counts the rows still left for ptypeid.
        /// If that count equals the first constant, the count argument selects a two-part statement
        /// or a single one; any other count value returns the delete's affected rows. If it equals
        /// the second constant, a third statement runs. Any other remaining count also returns the
        /// delete's result.
        /// </summary>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder cmd = new StringBuilder();
            string[] s1 = new string[IntConstants.Get(196860)];
            s1[IntConstants.Get(196864)] = StringResources.GetString(523915);
            s1[IntConstants.Get(196868)] = EscapeSqlLiteral(ptypeid);
            s1[IntConstants.Get(196872)] = StringResources.GetString(501697);
            s1[IntConstants.Get(196876)] = EscapeSqlLiteral(count);
            s1[IntConstants.Get(196880)] = StringResources.GetString(18361);
            cmd.Append(string.Concat(s1));
            int i = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(cmd));

            StringBuilder len = new StringBuilder();
            len.Append(StringResources.GetString(524012) + EscapeSqlLiteral(ptypeid) + StringResources.GetString(18361));
            int id = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(len)).Tables[IntConstants.Get(196884)].Rows.Count;

            StringBuilder inf = new StringBuilder();
            if (id == IntConstants.Get(196888))
            {
                if (count == StringResources.GetString(22588))
                {
                    string[] s2 = new string[IntConstants.Get(196892)];
                    s2[IntConstants.Get(196896)] = StringResources.GetString(524113);
                    s2[IntConstants.Get(196900)] = EscapeSqlLiteral(ptypeid);
                    s2[IntConstants.Get(196904)] = StringResources.GetString(524234);
                    s2[IntConstants.Get(196908)] = EscapeSqlLiteral(ptypeid);
                    s2[IntConstants.Get(196912)] = StringResources.GetString(524402);
                    inf.Append(string.Concat(s2));
                }
                else if (count == StringResources.GetString(114708))
                {
                    inf.Append(StringResources.GetString(524443) + EscapeSqlLiteral(ptypeid) + StringResources.GetString(524402));
                }
                else { return i; }
            }
            else if (id == IntConstants.Get(196916))
            {
                inf.Append(StringResources.GetString(524113) + EscapeSqlLiteral(ptypeid) + StringResources.GetString(321502));
            }else { return i; }
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(inf));
        }
    }
}

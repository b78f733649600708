/*
 * Reads and writes rows in the database reached through SqlHelperAccess for a given DBName, with
 * each call building its connection from BaseConnectionStrings(GetDbConnStr(name)). GetTagsName
 * joins one column of the matching rows into a delimited string. DeleteCommoditiesPhotoes runs a
 * delete, counts the rows that remain, and may run one follow-up statement chosen by that count
 * and by the count argument. BytePtypeImg reads stored byte arrays in two passes, hands each to
 * PublicClassInfo.BytePtypeImg, and writes SQL built from the returned values in batches. Id
 * arguments are passed through SqlText before being spliced into SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Support = Holders;

namespace DBUtility.WEBEditionName
{
  
    internal partial class ERPA8Top_98_3:BaseWEBEditionName
    {
        /// <summary>
        /// Appends the chosen column of each visited row followed by a separator resource string.
        /// It then trims trailing occurrences of one character, and returns an empty string when
        /// there are no rows.
        /// </summary>
        public override string GetTagsName(string ptypeid, string DBName)//获取ERP标签名
        {

            // The 550 is only the initial capacity; the builder grows if the text is longer.
            StringBuilder sb = new StringBuilder("", 550);
            string imgname = "";
            sb.Append(Support.StringResources.GetString(523585) + SqlText(ptypeid) + Support.StringResources.GetString(523819));
            DataTable dt = SqlHelperAccess.Query(SqlHelperAccess.BaseConnectionStrings(SqlHelperAccess.GetDbConnStr(DBName)), CommandType.Text, sb.ToString()).Tables[Support.IntConstants.Get(56708)];
            if (dt.Rows.Count > Support.IntConstants.Get(56712))
            {

                // The loop's start and step both come from IntConstants, so which rows are visited
                // depends on those values.
                for (int dc = Support.IntConstants.Get(56716); dc < dt.Rows.Count; dc += Support.IntConstants.Get(56720))
                {
                    imgname += dt.Rows[dc][Support.StringResources.GetString(523896)].ToString() + Support.StringResources.GetString(142693);
                }
            }

            return imgname.TrimEnd(new char[] { (char)Support.IntConstants.Get(56732) });
        }

        /// <summary>
        /// Runs the delete first. The delete's affected-row count is returned unless a follow-up
        /// statement is chosen, in which case the follow-up's affected-row count is returned
        /// instead.
        /// </summary>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)//删除ERP图片数据
        {
            StringBuilder sb = new StringBuilder("", 550);
            sb.Append(Support.StringResources.GetString(523915) + SqlText(ptypeid) + Support.StringResources.GetString(501697) + SqlText(count) + Support.StringResources.GetString(18361));
            int stepValue = SqlHelperAccess.ExecuteSql(SqlHelperAccess.BaseConnectionStrings(SqlHelperAccess.GetDbConnStr(DBName)), CommandType.Text, sb.ToString());
            StringBuilder sbSQL = new StringBuilder("", 550);
            sbSQL.Append(Support.StringResources.GetString(524012) + SqlText(ptypeid) + Support.StringResources.GetString(18361));
            // Counts the remaining rows for ptypeid by loading them in full and reading
            // Rows.Count.
            int returnValue = SqlHelperAccess.Query(SqlHelperAccess.BaseConnectionStrings(SqlHelperAccess.GetDbConnStr(DBName)), CommandType.Text, sbSQL.ToString()).Tables[Support.IntConstants.Get(56760)].Rows.Count;
            StringBuilder NewsbSQL = new StringBuilder("", 550);
            // One remaining-row value makes the follow-up depend on the count argument. A second
            // value always runs a fixed follow-up, and any other value skips it.
            if (returnValue == Support.IntConstants.Get(56764))
            {
                if (count == Support.StringResources.GetString(22588))
                {
                    NewsbSQL.Append(Support.StringResources.GetString(524113) + SqlText(ptypeid) + Support.StringResources.GetString(524234) + SqlText(ptypeid) + Support.StringResources.GetString(524402));
                }
                else if (count == Support.StringResources.GetString(114708))
                {
                    NewsbSQL.Append(Support.StringResources.GetString(524443) + SqlText(ptypeid) + Support.StringResources.GetString(524402));
                }
                else
                {
                    // A count argument that matches neither resource string skips the follow-up.
                    return stepValue;
                }
            }
            else if (returnValue == Support.IntConstants.Get(56792))
            {
                NewsbSQL.Append(Support.StringResources.GetString(524113) + SqlText(ptypeid) + Support.StringResources.GetString(321502));
            }
            else
            {
                return stepValue;
            }
            return SqlHelperAccess.ExecuteSql(SqlHelperAccess.BaseConnectionStrings(SqlHelperAccess.GetDbConnStr(DBName)), CommandType.Text, NewsbSQL.ToString());

        }
        /// <summary>
        /// Success returns one IntConstants value and the catch returns another. Any exception from
        /// the queries, the casts or PublicClassInfo.BytePtypeImg is therefore reported only
        /// through the return value.
        /// </summary>
        public override int BytePtypeImg(string DbName, string ptypeId)//并生成商品描述图片
        {
            try
            {
                int addDescriptImg = Support.IntConstants.Get(56796);
                string ptypeName = "";
                string descriptionName = "";
                PublicClassInfo pub = new PublicClassInfo();
                List<object> imgCollection = new List<object>();
                DataTable dt = new DataTable();
                descriptionName = Support.StringResources.GetString(524573) + SqlText(ptypeId) + Support.StringResources.GetString(524983);
                dt = SqlHelperAccess.Query(SqlHelperAccess.BaseConnectionStrings(SqlHelperAccess.GetDbConnStr(DbName)), CommandType.Text, descriptionName).Tables[Support.IntConstants.Get(56800)];
                descriptionName = "";
                // addDescriptImg counts through each run of consecutive rows that share the same
                // name column. For names A, A, B it is reset at the first A, advanced at the
                // second A, and reset again at B.
                for (int j = Support.IntConstants.Get(56804); j < dt.Rows.Count; j += Support.IntConstants.Get(56880))
                {
                    // Casting a DBNull cell to byte[] throws InvalidCastException, which ends both
                    // passes through the catch.
                    imgCollection = pub.BytePtypeImg((byte[])dt.Rows[j][Support.StringResources.GetString(525030)], dt.Rows[j][Support.StringResources.GetString(358857)].ToString(), DbName);
                    if (ptypeName == dt.Rows[j][Support.StringResources.GetString(525037)].ToString())
                    {
                        addDescriptImg += Support.IntConstants.Get(56808);
                    }
                    else
                    {
                        addDescriptImg = Support.IntConstants.Get(56812);
                    }
                    ptypeName = dt.Rows[j][Support.StringResources.GetString(525037)].ToString();
                    // Each row appends a piece built from the name, the counter and one element of
                    // the list returned by PublicClassInfo.BytePtypeImg, using the element index
                    // from IntConstants.
                    string[] descriptionCollection = { descriptionName, Support.StringResources.GetString(525052), ptypeName, Support.StringResources.GetString(64599), Convert.ToString(addDescriptImg), Support.StringResources.GetString(64599), imgCollection[Support.IntConstants.Get(56848)].ToString(), Support.StringResources.GetString(525057) };
                    descriptionName = string.Concat(descriptionCollection);
                    // Flushes the accumulated text as one statement when j is a multiple of a
                    // constant or when j equals Rows.Count minus a constant. Rows are thereby
                    // batched, and the second condition writes the remainder.
                    if (j % Support.IntConstants.Get(56856) == 0 || j == dt.Rows.Count - Support.IntConstants.Get(56860))
                    {
                        string p = Support.StringResources.GetString(525134);
                        string p1 = descriptionName;
                        // A fixed prefix is added and trailing occurrences of one character are
                        // trimmed before the batch is executed.
                        descriptionName = p + p1.TrimEnd(new char[] { (char)Support.IntConstants.Get(56876) });
                        SqlHelperAccess.ExecuteSql(SqlHelperAccess.BaseConnectionStrings(SqlHelperAccess.GetDbConnStr(DbName)), CommandType.Text, descriptionName);
                        descriptionName = "";
                    }
                }
            // The second pass uses a different query for the same ptypeId. Its pieces are
            // concatenated without a prefix and flushed with the same kind of batching test.
            descriptionName = Support.StringResources.GetString(525284) + SqlText(ptypeId) + Support.StringResources.GetString(160663) ;
        dt = SqlHelperAccess.Query(SqlHelperAccess.BaseConnectionStrings(SqlHelperAccess.GetDbConnStr(DbName)), CommandType.Text, descriptionName).Tables[Support.IntConstants.Get(56884)];
            descriptionName = "";
            for (int j = Support.IntConstants.Get(56888); j < dt.Rows.Count; j += Support.IntConstants.Get(56908))
            {
                imgCollection = pub.BytePtypeImg((byte[])dt.Rows[j][Support.StringResources.GetString(525674)], dt.Rows[j][Support.StringResources.GetString(525685)].ToString(), DbName);
                descriptionName = descriptionName + Support.StringResources.GetString(525702) + imgCollection[Support.IntConstants.Get(56892)].ToString() + dt.Rows[j][Support.StringResources.GetString(525970)].ToString() + dt.Rows[j][Support.StringResources.GetString(525987)].ToString();
                if (j % Support.IntConstants.Get(56896) == 0 || j == dt.Rows.Count - Support.IntConstants.Get(56900))
                {
                    SqlHelperAccess.ExecuteSql(SqlHelperAccess.BaseConnectionStrings(SqlHelperAccess.GetDbConnStr(DbName)), CommandType.Text, descriptionName);
                    descriptionName = "";
                }
            }

            return Support.IntConstants.Get(56912);
        }
        catch (Exception)
        {
            return Support.IntConstants.Get(56916);
        }



    }

}

}

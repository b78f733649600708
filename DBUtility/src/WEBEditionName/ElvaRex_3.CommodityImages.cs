/*
 * Works on product tag and image data for one product code in the account set named by DBName.
 * Every SQL text is assembled from StringResources fragments, IntConstants values and
 * SqlText-wrapped arguments, and is sent through DtHelper.GetWebSQLHelper(DBName). GetTagsName
 * joins one column from the rows of a query into one string. DeleteCommoditiesPhotoes runs a
 * delete, then a second query whose row count, together with the count argument, decides whether
 * one more statement runs. BytePtypeImg reads two result sets, passes a byte value and a text
 * value from each row to PublicClassInfo.getImageHash, and writes the results back in accumulated
 * batches. The methods share no state.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        #region 获取商品资料标签名称
        /// <summary>
        /// 获取商品资料标签名称
        /// </summary>
        /// <param name="ptypeid">商品编码</param>
        /// <param name="DBName">账套名称</param>
        /// <returns>标签名称</returns>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder sbcmd = new StringBuilder();
            string tags = "";
            // The query text is a resource prefix, then ptypeid passed through SqlText, then a
            // resource suffix. The result table is picked by an IntConstants index.
            sbcmd.Append(StringResources.GetString(523585) + SqlText(ptypeid) + StringResources.GetString(523819));
            DataTable dt = DtHelper.GetWebSQLHelper(DBName).Query(Convert.ToString(sbcmd)).Tables[IntConstants.Get(160588)];
            // Rows are read only when the row count exceeds the IntConstants threshold. Otherwise
            // tags stays empty, and TrimEnd on an empty string returns an empty string.
            if (dt.Rows.Count > IntConstants.Get(160592))
            {
                for (int i = IntConstants.Get(160596); i < dt.Rows.Count; i += IntConstants.Get(160600))
                {
                    // Each row's value from the resource-named column is appended, followed by a
                    // resource string. The trailing characters are removed only by the trim below.
                    tags = tags + Convert.ToString(dt.Rows[i][StringResources.GetString(523896)]) + StringResources.GetString(142693);
                }
            }
            // The trim array's size, slot and character all come from IntConstants. TrimEnd
            // removes every trailing occurrence of those characters, not just one.
            char[] trimChars = new char[IntConstants.Get(160604)];
            trimChars[IntConstants.Get(160608)] = (char)IntConstants.Get(160612);
            return tags.TrimEnd(trimChars);
        }
        #endregion

        #region 删除商品资料图片
        /// <summary>
        /// 删除商品资料图片
        /// </summary>
        /// <param name="ptypeid">商品编码</param>
        /// <param name="count">图片个数</param>
        /// <param name="DBName">账套名称</param>
        /// <returns>返回影响多少行</returns>
        public override int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            StringBuilder sbcmd = new StringBuilder();
            // string.Concat joins the slots in index order, and the slot indices come from
            // IntConstants. So the order of the delete text depends on those values, not on the
            // order of the assignments below.
            string[] deleteParts = new string[IntConstants.Get(160616)];
            deleteParts[IntConstants.Get(160620)] = StringResources.GetString(523915);
            deleteParts[IntConstants.Get(160624)] = SqlText(ptypeid);
            deleteParts[IntConstants.Get(160628)] = StringResources.GetString(501697);
            deleteParts[IntConstants.Get(160632)] = SqlText(count);
            deleteParts[IntConstants.Get(160636)] = StringResources.GetString(18361);
            sbcmd.Append(string.Concat(deleteParts));
            // a holds the delete's result, and the method returns it whenever no follow-up
            // statement runs.
            int a = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sbcmd));
            //根据商品查找条数
            sbcmd = new StringBuilder();
            sbcmd.Append(StringResources.GetString(524012) + SqlText(ptypeid) + StringResources.GetString(18361));
            // The second query runs after the delete, so its row count b reflects the delete; b
            // picks the branch below.
            int b = DtHelper.GetWebSQLHelper(DBName).Query(ObjectTextFormatter.Format(sbcmd)).Tables[IntConstants.Get(160640)].Rows.Count;
            StringBuilder sbcmd2 = new StringBuilder();
            // There are three outcomes. If b equals one IntConstants value, a statement is chosen
            // by the count argument. If b equals another, a fixed statement is built. Any other b
            // skips the follow-up and returns a.
            if (b == IntConstants.Get(160644))
            {
                // count is compared by string equality with two resource strings. A count matching
                // neither returns a without running a second statement.
                if (count == StringResources.GetString(22588))
                {
                    string[] insertParts = new string[IntConstants.Get(160648)];
                    insertParts[IntConstants.Get(160652)] = StringResources.GetString(524113);
                    insertParts[IntConstants.Get(160656)] = SqlText(ptypeid);
                    insertParts[IntConstants.Get(160660)] = StringResources.GetString(524234);
                    insertParts[IntConstants.Get(160664)] = SqlText(ptypeid);
                    insertParts[IntConstants.Get(160668)] = StringResources.GetString(524402);
                    sbcmd2.Append(string.Concat(insertParts));
                }
                else if (count == StringResources.GetString(114708))
                {
                    sbcmd2.Append(StringResources.GetString(524443) + SqlText(ptypeid) + StringResources.GetString(524402));
                }
                else
                {
                    return a;
                }
            }
            else if (b == IntConstants.Get(160672))
            {
                sbcmd2.Append(StringResources.GetString(524113) + SqlText(ptypeid) + StringResources.GetString(321502));
            }
            else
            {
                return a;
            }
            // When a follow-up runs, its result replaces a as the return value, so callers cannot
            // tell from the result what the delete itself affected.
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(Convert.ToString(sbcmd2));
        }
        #endregion

        #region 将网络图片保存到商品资料图片
        /// <summary>
        /// 将网络图片保存到商品资料图片
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="ptypeId">商品编码</param>
        /// <returns>是否成功</returns>
        public override int BytePtypeImg(string DbName, string ptypeId)
        {
            // Any exception from the queries, getImageHash or the batch writes is caught below.
            // The method has no step that undoes batches it already sent.
            try
            {
                int index = IntConstants.Get(160676);
                string name = "";
                string cmds = "";
                PublicClassInfo pub = new PublicClassInfo();
                List<object> para = new List<object>();
                DataTable dt = new DataTable();
                cmds = StringResources.GetString(2471859) + SqlText(ptypeId) + StringResources.GetString(524983);
                dt = DtHelper.GetWebSQLHelper(DbName).Query(cmds).Tables[IntConstants.Get(160680)];
                cmds = "";
                DateTime now;
                for (int i = IntConstants.Get(160684); i < dt.Rows.Count; i += IntConstants.Get(160768))
                {
                    //将网络图片保存到数据库
                    para = pub.getImageHash(ByteArrayCaster.ToBytes(dt.Rows[i][StringResources.GetString(525030)]), Convert.ToString(dt.Rows[i][StringResources.GetString(358857)]), DbName);
                    // index numbers consecutive rows that share the same name-column value: it
                    // advances when a row repeats the previous row's value and resets otherwise.
                    // Rows with the same value count together only when they are adjacent in the
                    // result.
                    if (name == Convert.ToString(dt.Rows[i][StringResources.GetString(525037)]))
                    {
                        index += IntConstants.Get(160688);
                    }
                    else
                    {
                        index = IntConstants.Get(160692);
                    }
                    name = Convert.ToString(dt.Rows[i][StringResources.GetString(525037)]);
                    // The slots hold the text accumulated so far, the name value, index, the first
                    // element of getImageHash's result and the current time in a resource format,
                    // with resource separators between them. They are joined in slot-index order,
                    // so each row extends cmds.
                    string[] webtag = new string[IntConstants.Get(160696)];
                    webtag[IntConstants.Get(160700)] = cmds;
                    webtag[IntConstants.Get(160704)] = StringResources.GetString(525052);
                    webtag[IntConstants.Get(160708)] = Convert.ToString(dt.Rows[i][StringResources.GetString(525037)]);
                    webtag[IntConstants.Get(160712)] = StringResources.GetString(64599);
                    webtag[IntConstants.Get(160716)] = index.ToString();
                    webtag[IntConstants.Get(160720)] = StringResources.GetString(64599);
                    webtag[IntConstants.Get(160724)] = ObjectTextFormatter.Format(para[IntConstants.Get(160728)]);
                    webtag[IntConstants.Get(160732)] = StringResources.GetString(64599);
                    now = DateTime.Now;
                    webtag[IntConstants.Get(160736)] = now.ToString(StringResources.GetString(64649));
                    webtag[IntConstants.Get(160740)] = StringResources.GetString(2472269);
                    cmds = string.Concat(webtag);
                    // When i is divisible by one IntConstants value, flushing depends only on
                    // whether another constant is non-zero. For any other i, the text is flushed
                    // only at the last row.
                    if (i % IntConstants.Get(160744) == 0 ? IntConstants.Get(160752) != 0 : i == dt.Rows.Count - IntConstants.Get(160748))
                    {
                        string sql = StringResources.GetString(525134);
                        string cmd = cmds;
                        char[] trimChars = new char[IntConstants.Get(160756)];
                        trimChars[IntConstants.Get(160760)] = (char)IntConstants.Get(160764);
                        // On a flush, a resource statement head is put in front, trailing
                        // characters set by IntConstants are trimmed from the accumulated text,
                        // and the result is executed. cmds is then cleared so the next group
                        // starts empty.
                        cmds = sql + cmd.TrimEnd(trimChars);
                        DtHelper.GetWebSQLHelper(DbName).ExecuteSql(cmds);
                        cmds = "";
                    }
                }
                // The second pass reads another result set for the same product. It builds each
                // row's text with string.Format from a resource template, the current time and a
                // resource suffix, filling the placeholders with the getImageHash value and two
                // row columns.
                cmds = StringResources.GetString(525284) + SqlText(ptypeId) + StringResources.GetString(160663);
                dt = DtHelper.GetWebSQLHelper(DbName).Query(cmds).Tables[IntConstants.Get(160772)];
                cmds = "";
                for (int i = IntConstants.Get(160776); i < dt.Rows.Count; i += IntConstants.Get(160796))
                {
                    //将网络图片保存到数据库
                    para = pub.getImageHash(ByteArrayCaster.ToBytes(dt.Rows[i][StringResources.GetString(525674)]), Convert.ToString(dt.Rows[i][StringResources.GetString(525685)]), DbName);
                    string head = cmds;
                    string template = StringResources.GetString(2472276);
                    now = DateTime.Now;
                    cmds = head + string.Format(template + now.ToString(StringResources.GetString(64649)) + StringResources.GetString(2472395), ObjectTextFormatter.Format(para[IntConstants.Get(160780)]), Convert.ToString(dt.Rows[i][StringResources.GetString(525970)]), Convert.ToString(dt.Rows[i][StringResources.GetString(525987)]));
                    // Flushes on the same kind of condition as the first pass, but sends cmds as
                    // built, with no prefix and no trimming.
                    if (i % IntConstants.Get(160784) == 0 ? IntConstants.Get(160792) != 0 : i == dt.Rows.Count - IntConstants.Get(160788))
                    {
                        DtHelper.GetWebSQLHelper(DbName).ExecuteSql(cmds);
                        cmds = "";
                    }
                }
                return IntConstants.Get(160800);
            }
            catch (Exception)
            {
                // Success and failure reach the caller only as two IntConstants return codes; the
                // exception itself is discarded.
                return IntConstants.Get(160804);
            }
        }
        #endregion
    }
}

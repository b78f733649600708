/*
 * Image storage, update-tag writes and a cost report for the phone interface. ModifyImage walks a
 * request's picture list and turns each picture into base64 key text. For each picture it obtains
 * values from PublicClassInfo.ReturnElementValue, then updates or inserts a row depending on
 * whether a lookup finds one. On one particular iteration it also stores an image blob through
 * ExecuteSqlInsertImg. The two update-tag methods each run one formatted statement. GetCostReport
 * runs a summary query whose values are then spliced as text into a second query, and returns that
 * query's table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Holders;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 接口       
	/// </summary>
	public partial class IxreDex_12_0 : BasePhoneInterface
	{
        /// <summary>
        /// 修改图片
        /// </summary>
        public void ModifyImage(Model.JsonClass.PTypeRootObject UPback)
        {
            string BIDs = "";
            // One PublicClassInfo instance is created once and reused for every picture.
            PublicClassInfo pub = new PublicClassInfo();
            DataTable new_Ptypedt = new DataTable();
            try
            {
                // The loop's start and step are looked-up values, so they decide which pictures
                // are visited.
                for (int i = IntConstants.Get(321476); i < UPback.PictureList.Count; i += IntConstants.Get(321564))
                {
                    // A picture is skipped or handled depending on whether its formatted, trimmed
                    // base64 text is empty. Convert.ToBase64String throws if a PictureList entry
                    // is null.
                    if ((string.IsNullOrEmpty(ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i])).Trim()) ? 1 : 0) == IntConstants.Get(321480))
                    {
                        PublicClassInfo dt = pub;//返回新表
                        string imageName = ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i])).Trim();
                        string prefix = UPback.PictureType;
                        List<object> fanhuizhi;
                        DataTable ImageFileDown;
                        // z is i plus a looked-up offset. prefix + z forms the per-picture name
                        // given to ReturnElementValue, so PictureType "img" with z 2 gives "img2".
                        int z = i + IntConstants.Get(321484);
                        fanhuizhi = dt.ReturnElementValue(imageName, prefix + z.ToString(), UPback.DBName);
                        string[] Zzip = new string[IntConstants.Get(321488)];
                        Zzip[IntConstants.Get(321492)] = StringResources.GetString(4724783);
                        Zzip[IntConstants.Get(321496)] = UPback.name;
                        Zzip[IntConstants.Get(321500)] = StringResources.GetString(8105427);
                        Zzip[IntConstants.Get(321504)] = ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i]));
                        Zzip[IntConstants.Get(321508)] = StringResources.GetString(28787);
                        BIDs = string.Concat(Zzip);
                        // The lookup selects by UPback.name and the picture's base64 text; whether
                        // it finds rows decides between the update and the insert statement.
                        ImageFileDown = DtHelper.GetWebSQLHelper(UPback.DBName).Query(BIDs).Tables[IntConstants.Get(321512)];
                        if (ImageFileDown.Rows.Count > IntConstants.Get(321516))
                        {
                            string[] updateParts = new string[IntConstants.Get(321520)];
                            updateParts[IntConstants.Get(321524)] = StringResources.GetString(4726144);
                            updateParts[IntConstants.Get(321528)] = UPback.name;
                            updateParts[IntConstants.Get(321532)] = StringResources.GetString(8105427);
                            updateParts[IntConstants.Get(321536)] = ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i]));
                            updateParts[IntConstants.Get(321540)] = StringResources.GetString(28787);
                            BIDs = string.Concat(updateParts);
                        }
                        else
                        {
                            string insertHead = StringResources.GetString(4725094);
                            string tableName = UPback.name;
                            string typeId = ObjectTextFormatter.Format(Convert.ToBase64String(UPback.PictureList[i]));
                            DateTime now = DateTime.Now;
                            // The insert template receives the name, the base64 text and today's
                            // short date string, so the date format follows the server culture.
                            BIDs = string.Format(insertHead, tableName, typeId, now.ToShortDateString());
                        }
                        // Both the update and the insert statement bind @fs to a formatted element
                        // of fanhuizhi, falling back to DBNull when Format returns null.
                        int isreload = DbHelperSQL.ExecuteSql(DtHelper.GetWebSQLHelper(UPback.DBName).Connection, BIDs, new SqlParameter("@fs", (object)ObjectTextFormatter.Format(fanhuizhi[IntConstants.Get(321544)]) ?? System.DBNull.Value));
                        // On the iteration whose index equals a looked-up value, a second step
                        // runs. It checks for an existing row by name, picks an update or a
                        // SingleArgFormatter insert, and stores a fanhuizhi element converted by
                        // ByteArrayCaster as the image.
                        if (i == IntConstants.Get(321548))
                        {
                            BIDs = StringResources.GetString(8105116) + UPback.name + StringResources.GetString(18361);
                            if (DtHelper.GetWebSQLHelper(UPback.DBName).Query(BIDs).Tables[IntConstants.Get(321552)].Rows.Count > IntConstants.Get(321556))
                            {
                                BIDs = StringResources.GetString(8105197) + UPback.name + StringResources.GetString(28787);
                            }
                            else
                            {
                                BIDs = SingleArgFormatter.Format(StringResources.GetString(8105304), UPback.name);
                            }
                            int tagResult = DtHelper.GetWebSQLHelper(UPback.DBName).ExecuteSqlInsertImg(BIDs, ByteArrayCaster.ToBytes(fanhuizhi[IntConstants.Get(321560)]));
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The catch rethrows unchanged, keeping the stack trace. Statements already
                // executed for earlier pictures are not undone by this method.
                throw;
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        public void UpdatePtypeUpdateTag(string DbName, string typeid)
        {
            // Formats the resource statement with the formatted typeid and runs it on DbName's
            // database; the affected-row count is discarded.
            string updatetagsql = SingleArgFormatter.Format(StringResources.GetString(8105462), ObjectTextFormatter.Format(typeid));
            int updatetag = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(updatetagsql);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public static void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
            // Same pattern as UpdatePtypeUpdateTag, but static and using a different resource
            // statement.
            string updatetagsql = SingleArgFormatter.Format(StringResources.GetString(2920632), ObjectTextFormatter.Format(typeid));
            int updatetag = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(updatetagsql);
        }
        /// <summary>
        /// 手机成本报表
        /// </summary>
        public override DataTable GetCostReport(Model.JsonClass.GetCostReportRootObject UPback)
        {
            string _jsonStr = string.Empty;
            string orderby = "";
            string p_jsonStr = string.Empty;
            // summary1 to summary4 start as resource defaults and summary5 starts empty; they keep
            // these values when the summary query returns no rows.
            string summary1 = StringResources.GetString(8106562);
            string summary2 = StringResources.GetString(8106577);
            string summary3 = StringResources.GetString(8106596);
            string summary4 = StringResources.GetString(8106607);
            string summary5 = string.Empty;
            // orderby comes from GetLimitTable with DbName and LoginID, and is inserted as text
            // between fixed pieces of the main SQL.
            orderby = orderby + this.GetLimitTable(UPback.DbName, StringResources.GetString(4440967), StringResources.GetString(8106622), UPback.LoginID);

            // Limit is cleared when Type is empty or equals one resource value.
            if (string.IsNullOrEmpty(UPback.Type))
                UPback.Limit = "";
            if (string.Equals(UPback.Type, StringResources.GetString(8106641)))
                UPback.Limit = "";
            SqlParameter[] parameters = new SqlParameter[IntConstants.Get(321636)];
            parameters[IntConstants.Get(321640)] = new SqlParameter(StringResources.GetString(8106662), UPback.Type);//登录员
            SqlParameter[] p = parameters;
            DataTable dt = new DataTable();
            // The object array passed to Format has a looked-up length and all null elements,
            // which string.Format renders as empty text.
            p_jsonStr = string.Format(StringResources.GetString(8106677), new object[IntConstants.Get(321644)]);
            // The summary query binds Type as its one parameter.
            dt = DtHelper.GetWebSQLHelper(UPback.DbName).Query(p_jsonStr, p).Tables[IntConstants.Get(321648)];
            //汇总行
            if (dt.Rows.Count > IntConstants.Get(321652))
            {
                // Summary values are read from named columns of a single row. summary1, summary3
                // and summary4 are then spliced into the second query as text.
                summary1 = Convert.ToString(dt.Rows[IntConstants.Get(321656)][StringResources.GetString(8113423)]);
                summary2 = Convert.ToString(dt.Rows[IntConstants.Get(321660)][StringResources.GetString(8113444)]);
                summary3 = Convert.ToString(dt.Rows[IntConstants.Get(321664)][StringResources.GetString(8113465)]);
                summary4 = Convert.ToString(dt.Rows[IntConstants.Get(321668)][StringResources.GetString(8113490)]);
                summary5 = Convert.ToString(dt.Rows[IntConstants.Get(321672)][StringResources.GetString(8113507)]);
            }
            // A missing SendDate gets a resource default before it is bound as the second query's
            // parameter.
            if (string.IsNullOrEmpty(UPback.SendDate))
            {
                UPback.SendDate = StringResources.GetString(1272604);
            }
            string condition = "";
            // condition is set only when Limit parses to a looked-up value. It fills the single
            // placeholder of the assembled SQL.
            if (int.Parse(UPback.Limit) == IntConstants.Get(321676))
            {
                condition = StringResources.GetString(8113530);
            }
            SqlParameter[] p1 = new SqlParameter[IntConstants.Get(321680)];
            p1[IntConstants.Get(321684)] = new SqlParameter(StringResources.GetString(8113575), UPback.SendDate);
            p = p1;
            // Each piece's position comes from a looked-up index. The pieces are joined before
            // Format, so braces in the summary or orderby text would be read as format items.
            string[] sqlParts = new string[IntConstants.Get(321688)];
            sqlParts[IntConstants.Get(321692)] = StringResources.GetString(8113592);
            sqlParts[IntConstants.Get(321696)] = summary1;
            sqlParts[IntConstants.Get(321700)] = StringResources.GetString(8113926);
            sqlParts[IntConstants.Get(321704)] = summary3;
            sqlParts[IntConstants.Get(321708)] = StringResources.GetString(8116230);
            sqlParts[IntConstants.Get(321712)] = summary4;
            sqlParts[IntConstants.Get(321716)] = StringResources.GetString(8116404);
            sqlParts[IntConstants.Get(321720)] = orderby;
            sqlParts[IntConstants.Get(321724)] = StringResources.GetString(8116694);
            p_jsonStr = string.Format(string.Concat(sqlParts), condition);
            //执行查询获取数据
            return DtHelper.GetWebSQLHelper(UPback.DbName).Query(p_jsonStr, p).Tables[IntConstants.Get(321728)];
        }
    }
}

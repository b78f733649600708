/*
 * Saves configuration values and seal images, and reads price defaults, for one account database.
 * Each SQL statement is built from text fetched from StringResources by numeric key and run
 * through the helper that DtHelper.GetWebSQLHelper(DBName) returns. SaveSetting first converts the
 * incoming value for certain setting names. It then appends the main statement and, for some
 * names, more statements, and sends them all as one batch. The image methods either pass the bytes
 * to ExecuteSqlInsertImg and then run a second statement ending in the image path, or run only the
 * path statement. The readers return one table of the result, picked by an IntConstants index.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Management;
using System.Management.Instrumentation;
using Holders;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPA8Top V98.3版本
    /// </summary>
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 保存配置信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="TypeName"></param>
        /// <param name="TypeValues"></param>
        /// <returns></returns>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            // The builder collects one or more statements, each ended by AppendLine, and all of
            // them are sent in a single ExecuteSql call at the end.
            StringBuilder SQLStr = new StringBuilder();
            #region 特殊处理数据项转换
            if (TypeName == StringResources.GetString(580427))
            {
                // This two-way conversion has no pass-through. Any value that does not equal the
                // compared text becomes the second result, so unrecognized input is never stored
                // as given.
                TypeValues = TypeValues == StringResources.GetString(580458) ? StringResources.GetString(24345) : StringResources.GetString(24413);
            }
            else if (TypeName == StringResources.GetString(580351))
            {
                TypeValues = TypeValues == StringResources.GetString(580476) ? StringResources.GetString(580546) : StringResources.GetString(580495);
            }
            else if (TypeName == StringResources.GetString(580859))
            {
                // Only the listed values are replaced here. Any other value passes through
                // unchanged.
                if (TypeValues == StringResources.GetString(580892))
                    TypeValues = StringResources.GetString(221297);
                else if (TypeValues == StringResources.GetString(580897))
                    TypeValues = StringResources.GetString(209635);
                else if (TypeValues == StringResources.GetString(580902))
                    TypeValues = StringResources.GetString(209579);
            }
            else if (TypeName == StringResources.GetString(580601))
            {
                if (TypeValues == StringResources.GetString(580632))
                    TypeValues = StringResources.GetString(330787);
                else if (TypeValues == StringResources.GetString(580902))
                    TypeValues = StringResources.GetString(64526);
            }
            else if (TypeName == StringResources.GetString(580911))
            {
                if (TypeValues == StringResources.GetString(580938))
                    TypeValues = StringResources.GetString(580953);
                else if (TypeValues == StringResources.GetString(580974))
                    TypeValues = StringResources.GetString(580991);
            }
            else if (TypeName == StringResources.GetString(581016))
            {
                // These are separate ifs, not else-ifs. After one replacement, the new value is
                // still tested against the later conditions, so a result that equals a later
                // compared text is converted again.
                if (TypeValues == StringResources.GetString(581073))
                    TypeValues = StringResources.GetString(581080);
                if (TypeValues == StringResources.GetString(581099))
                    TypeValues = StringResources.GetString(581118);
                if (TypeValues == StringResources.GetString(581165))
                    TypeValues = StringResources.GetString(581184);
            }
            #endregion

            // This setting name uses a statement with one extra placeholder, filled by x. x stays
            // empty when the value matches none of the four listed texts.
            if (TypeName == StringResources.GetString(581223))
            {
                string x = string.Empty;
                if (TypeName == StringResources.GetString(581223))
                {
                    if (TypeValues == StringResources.GetString(581256))
                        x = StringResources.GetString(581287);
                    else if (TypeValues == StringResources.GetString(581378))
                        x = StringResources.GetString(581413);
                    else if (TypeValues == StringResources.GetString(581460))
                        x = StringResources.GetString(581483);
                    else if (TypeValues == StringResources.GetString(581560))
                        x = StringResources.GetString(581583);
                }
                // The format arguments are the value, the setting name, x and the current time
                // formatted with a resource pattern. The format text decides where each one lands.
                SQLStr.AppendLine(string.Format(StringResources.GetString(581638), TypeValues, TypeName, x, DateTime.Now.ToString(StringResources.GetString(64649))));
            }
            else
            {
                // Every other name uses the three-argument statement: value, name and timestamp.
                SQLStr.AppendLine(string.Format(StringResources.GetString(581834), TypeValues, TypeName, DateTime.Now.ToString(StringResources.GetString(64649))));
            }
            // Some names add a fixed follow-up statement to the same batch, so it runs in the same
            // call as the update.
            if (TypeName == StringResources.GetString(580859))
            {
                SQLStr.AppendLine(string.Format(StringResources.GetString(582002)));
            }
            if (TypeName == StringResources.GetString(582284))
            {
                SQLStr.AppendLine(string.Format(StringResources.GetString(582303)));
                // The two value checks are independent, so each added statement goes in whenever
                // its own value matches.
                if (TypeValues == StringResources.GetString(153284))
                {
                    SQLStr.AppendLine(string.Format(StringResources.GetString(583215)));
                }
                if (TypeValues == StringResources.GetString(529218))
                {
                    // Here the timestamp is joined directly after the resource text instead of
                    // being formatted into a placeholder.
                    SQLStr.AppendLine(StringResources.GetString(586181) + DateTime.Now.ToString(StringResources.GetString(64649)));
                }
            }
            // Success means ExecuteSql returned more than zero for the whole batch. A zero result
            // gives false even when nothing threw.
            if (DtHelper.GetWebSQLHelper(DBName).ExecuteSql(SQLStr.ToString()) > 0)
            {
                return true;
            }
            else 
            {
                return false;
            }
        }

        /// <summary>
        /// 获取默认价格ID
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDefPriceID(string DbName)
        {
            string SQLstr = StringResources.GetString(586431);
            // Only the table at the IntConstants index is returned, and any other result sets are
            // dropped.
            return DtHelper.GetWebSQLHelper(DbName).Query(SQLstr).Tables[IntConstants.Get(59308)];
        }
        /// <summary>
        /// 同步图片至数据库
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // The bytes go in first. A non-positive result returns false before the path statement
            // runs, so the path is written only after ExecuteSqlInsertImg reports success.
            string sql = string.Format(StringResources.GetString(586663));
            if (DtHelper.GetWebSQLHelper(DBName).ExecuteSqlInsertImg(sql, imgimageBytes) <= 0)
            {
                return false;
            }
            // imgsrc is appended as given to the end of the resource text, so the caller must pass
            // it in the form that statement expects.
            sql = StringResources.GetString(586788) + imgsrc;
            return DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// 同步图片至服务器
        /// </summary>
        /// <param name="imgsrc"></param>
        /// <param name="imgimageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Unlike UploadImageSeals, this method does not use imgimageBytes. Only the path
            // statement runs.
            string sql = StringResources.GetString(587034) + imgsrc;
            if (DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除服务器上图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelImageSealsGy(string DBName)
        {
            // Called with no arguments, string.Format returns the resource text with doubled
            // braces collapsed. Any placeholder such as {0} in that text would throw a
            // FormatException.
            string sql = string.Format(StringResources.GetString(587278));
            if (DtHelper.GetWebSQLHelper(DBName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取优先设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPricePriority(string DBName)
        {
            string SQLstr = StringResources.GetString(587516);
            // As in GetDefPriceID, one table picked by an IntConstants index is returned.
            return DtHelper.GetWebSQLHelper(DBName).Query(SQLstr).Tables[IntConstants.Get(59356)];
        }
    }
}

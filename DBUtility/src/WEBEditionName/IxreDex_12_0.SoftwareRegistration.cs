/*
 * Builds SQL statements for image-type records and software registration records, and runs them on
 * the web SQL helper that DtHelper returns for the named database. Each statement is made by
 * joining text fragments from StringResources with caller values. The values first pass through
 * SqlSafe, which doubles single quotes. The optional virtual name is turned into its own fragment
 * first and then spliced into the statement. Write methods turn the affected-row count into a bool
 * by comparing it with looked-up constants, and read methods return one table from the query's
 * DataSet, picked by a looked-up index.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Security.Cryptography;

using System.IO;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // When IsImgType accepts the type for this database, no SQL runs at all and the result
            // depends only on whether the looked-up constant is non-zero.
            if (this.IsImgType(typename, DBName))
            {
                return IntConstants.Get(202844) != 0;
            }
            else
            {
                // The template gets three arguments in order: the escaped type name, the escaped
                // number, and the current time formatted with a resource format string.
                string format = StringResources.GetString(725263);
                string name = SqlSafe(typename);
                string number = SqlSafe(num);
                // DateTime.Now is server local time, so the stored timestamp follows the host's
                // clock and time zone.
                DateTime now = DateTime.Now;
                string strSql = string.Format(format, name, number, now.ToString(StringResources.GetString(64649)));
                int affected = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);
                // The affected-row count is tested against one constant and selects one of two
                // others; true is returned only when the selected constant is non-zero.
                return (affected > IntConstants.Get(202848) ? IntConstants.Get(202856) : IntConstants.Get(202852)) != 0;
            }
        }

        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // The base statement takes the escaped bill id and type id; it may get a second part
            // appended below before anything executes.
            string strSql = string.Format(StringResources.GetString(725421), SqlSafe(BillId), SqlSafe(typeid));
            string query = StringResources.GetString(725607) + SqlSafe(BillId) + StringResources.GetString(18361);
            // This lookup on the bill id runs before the write, so the row count reflects the data
            // as it was before the statement below executes.
            var table = DtHelper.GetWebSQLHelper(DBName).Query(query).Tables[IntConstants.Get(202860)];
            // The row count is reduced to 1 or 0 before the comparison, so the branch depends only
            // on whether the count exceeds the threshold constant, not on its size.
            if ((table.Rows.Count > IntConstants.Get(202864) ? 1 : 0) == IntConstants.Get(202868))
            {
                // The appended fragment reuses the same bill id, so both parts are sent together
                // in a single ExecuteSql call.
                strSql = strSql + StringResources.GetString(725763) + SqlSafe(BillId) + StringResources.GetString(18361);
            }

            int affected = DtHelper.GetWebSQLHelper(DBName).ExecuteSql(strSql);
            // Same bool mapping as UpdataTypeName: count above a constant picks one of two
            // constants, and non-zero means true.
            return (affected > IntConstants.Get(202872) ? IntConstants.Get(202880) : IntConstants.Get(202876)) != 0;
        }

        //查询所有已经注册过的用户，常用与通过本机注册码判断软件是否已注册
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            // A null or empty virtual name and a non-empty one lead to different filter fragments;
            // the non-empty branch wraps the escaped name between two fragments.
            string virtu = "";
            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(202884))
            {
                virtu = StringResources.GetString(725880) + SqlSafe(virtualname) + StringResources.GetString(18361);
            }
            else
            {
                virtu = StringResources.GetString(725901);
            }

            // The filter text is placed between a fixed prefix and suffix, so changing either
            // branch's fragment changes the WHERE part of the whole query.
            string strSql = StringResources.GetString(725964) + virtu + StringResources.GetString(726290);
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(202888)];
        }

        //修改用户信息
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // The non-empty branch uses a different leading fragment from the read methods, so
            // this filter text is not shared with them.
            string Virtualname = "";

            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(202892))
            {
                Virtualname = StringResources.GetString(139866) + SqlSafe(virtualname) + StringResources.GetString(18361);
            }
            else
            {
                Virtualname = StringResources.GetString(726367);
            }

            // Fixed fragments and escaped values are assigned in alternating steps and later
            // joined in slot order; string.Concat treats a null slot as empty, so a null argument
            // adds no text.
            String[] sqllist = new string[IntConstants.Get(202900)];
            sqllist[IntConstants.Get(202904)] = StringResources.GetString(726438);
            sqllist[IntConstants.Get(202908)] = SqlSafe(Cusercode);
            sqllist[IntConstants.Get(202912)] = StringResources.GetString(726521);
            sqllist[IntConstants.Get(202916)] = SqlSafe(Company);
            sqllist[IntConstants.Get(202920)] = StringResources.GetString(726544);
            sqllist[IntConstants.Get(202924)] = SqlSafe(Sheng);
            sqllist[IntConstants.Get(202928)] = StringResources.GetString(726563);
            sqllist[IntConstants.Get(202932)] = SqlSafe(Shi);
            sqllist[IntConstants.Get(202936)] = StringResources.GetString(726578);
            sqllist[IntConstants.Get(202940)] = SqlSafe(RegisterType);
            sqllist[IntConstants.Get(202944)] = StringResources.GetString(726611);
            sqllist[IntConstants.Get(202948)] = SqlSafe(Person);
            sqllist[IntConstants.Get(202952)] = StringResources.GetString(726632);
            sqllist[IntConstants.Get(202956)] = SqlSafe(Tel);
            sqllist[IntConstants.Get(202960)] = StringResources.GetString(726649);
            sqllist[IntConstants.Get(202964)] = SqlSafe(Usercount);
            sqllist[IntConstants.Get(202968)] = StringResources.GetString(726676);
            sqllist[IntConstants.Get(202972)] = SqlSafe(Payfor);
            sqllist[IntConstants.Get(202976)] = StringResources.GetString(726697);
            sqllist[IntConstants.Get(202980)] = SqlSafe(banben);
            sqllist[IntConstants.Get(202984)] = StringResources.GetString(726718);
            sqllist[IntConstants.Get(202988)] = SqlSafe(id);
            // The virtual-name fragment goes last, after the id value.
            sqllist[IntConstants.Get(202992)] = StringResources.GetString(28787);
            sqllist[IntConstants.Get(202996)] = Virtualname;
            string str = string.Concat(sqllist);
            int affected = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(str);
            // This uses >=, unlike the > used by the image methods, so the outcome at a count
            // equal to the constant differs between the two groups.
            return (affected >= IntConstants.Get(203000) ? IntConstants.Get(203008) : IntConstants.Get(203004)) != 0;
        }

        //保存注册信息
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // The non-empty branch uses the same fragments as the read methods, and the empty
            // branch shares its fragment with GetRegisterIDIstop.
            string Virtualname1 = "";
            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(203012))
            {
                Virtualname1 = StringResources.GetString(725880) + SqlSafe(virtualname) + StringResources.GetString(18361);
            }
            else
            {
                Virtualname1 = StringResources.GetString(726771);
            }

            // The column fragments match UpdateGetRegisterID slot for slot; only the fragment
            // before the virtual name differs, and a trailing fragment is added after it.
            String[] sqllist1 = new string[IntConstants.Get(203016)];
            sqllist1[IntConstants.Get(203020)] = StringResources.GetString(726438);
            sqllist1[IntConstants.Get(203024)] = SqlSafe(Cusercode);
            sqllist1[IntConstants.Get(203028)] = StringResources.GetString(726521);
            sqllist1[IntConstants.Get(203032)] = SqlSafe(Company);
            sqllist1[IntConstants.Get(203036)] = StringResources.GetString(726544);
            sqllist1[IntConstants.Get(203040)] = SqlSafe(Sheng);
            sqllist1[IntConstants.Get(203044)] = StringResources.GetString(726563);
            sqllist1[IntConstants.Get(203048)] = SqlSafe(Shi);
            sqllist1[IntConstants.Get(203052)] = StringResources.GetString(726578);
            sqllist1[IntConstants.Get(203056)] = SqlSafe(RegisterType);
            sqllist1[IntConstants.Get(203060)] = StringResources.GetString(726611);
            sqllist1[IntConstants.Get(203064)] = SqlSafe(Person);
            sqllist1[IntConstants.Get(203068)] = StringResources.GetString(726632);
            sqllist1[IntConstants.Get(203072)] = SqlSafe(Tel);
            sqllist1[IntConstants.Get(203076)] = StringResources.GetString(726649);
            sqllist1[IntConstants.Get(203080)] = SqlSafe(Usercount);
            sqllist1[IntConstants.Get(203084)] = StringResources.GetString(726676);
            sqllist1[IntConstants.Get(203088)] = SqlSafe(Payfor);
            sqllist1[IntConstants.Get(203092)] = StringResources.GetString(726697);
            sqllist1[IntConstants.Get(203096)] = SqlSafe(banben);
            sqllist1[IntConstants.Get(203100)] = StringResources.GetString(726718);
            sqllist1[IntConstants.Get(203104)] = SqlSafe(id);
            sqllist1[IntConstants.Get(203108)] = StringResources.GetString(726832);
            sqllist1[IntConstants.Get(203112)] = Virtualname1;
            sqllist1[IntConstants.Get(203116)] = StringResources.GetString(214220);
            string str1 = string.Concat(sqllist1);
            int affected = DtHelper.GetWebSQLHelper(DbName).ExecuteSql(str1);
            return (affected >= IntConstants.Get(203120) ? IntConstants.Get(203128) : IntConstants.Get(203124)) != 0;
        }

        //查询所有已经注册过的用户，常用与通过本机注册码判断软件是否已注册
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            // The non-empty filter matches GetAllRegisterInfo, but the empty-name fragment is the
            // one SaveRegSoftware uses, and the surrounding prefix and suffix are different.
            string virtu = "";
            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == IntConstants.Get(203132))
            {
                virtu = StringResources.GetString(725880) + SqlSafe(virtualname) + StringResources.GetString(18361);
            }
            else
            {
                virtu = StringResources.GetString(726771);
            }

            // The returned table is chosen by a looked-up index into the DataSet's Tables
            // collection.
            string strSql = StringResources.GetString(726847) + virtu + StringResources.GetString(727001);
            return DtHelper.GetWebSQLHelper(DbName).Query(strSql).Tables[IntConstants.Get(203136)];
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null stays null and later joins as empty text.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

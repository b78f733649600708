using Model;
using System;
using System.Data;
using System.Management;
using System.Text;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string text = "";
            // The branch depends on comparing the empty-check result (1 or 0) with a constant. One
            // branch embeds the escaped site name in the filter; the other uses fixed text only.
            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == Holders.IntConstants.Get(105348))
            {
                text = Holders.StringResources.GetString(139866) + EscapeSqlLiteral(virtualname) + Holders.StringResources.GetString(18361);
            }
            else
            {
                text = Holders.StringResources.GetString(726367);
            }
            // Even slots hold fixed fragments and odd slots hold escaped values, with slot 23
            // carrying the filter chosen above. Changing the size or order shifts every fragment
            // against its value.
            string[] array = new string[24];
            array[0] = Holders.StringResources.GetString(726438);
            array[1] = EscapeSqlLiteral(Cusercode);
            array[2] = Holders.StringResources.GetString(726521);
            array[3] = EscapeSqlLiteral(Company);
            array[4] = Holders.StringResources.GetString(726544);
            array[5] = EscapeSqlLiteral(Sheng);
            array[6] = Holders.StringResources.GetString(726563);
            array[7] = EscapeSqlLiteral(Shi);
            array[8] = Holders.StringResources.GetString(726578);
            array[9] = EscapeSqlLiteral(RegisterType);
            array[10] = Holders.StringResources.GetString(726611);
            array[11] = EscapeSqlLiteral(Person);
            array[12] = Holders.StringResources.GetString(726632);
            array[13] = EscapeSqlLiteral(Tel);
            array[14] = Holders.StringResources.GetString(726649);
            array[15] = EscapeSqlLiteral(Usercount);
            array[16] = Holders.StringResources.GetString(726676);
            array[17] = EscapeSqlLiteral(Payfor);
            array[18] = Holders.StringResources.GetString(726697);
            array[19] = EscapeSqlLiteral(banben);
            array[20] = Holders.StringResources.GetString(726718);
            array[21] = EscapeSqlLiteral(id);
            array[22] = Holders.StringResources.GetString(28787);
            array[23] = text;
            string text2 = string.Concat(array);
            // The execution result is compared with a threshold and mapped to one of two
            // constants, so callers get a bool rather than a count.
            return (Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(text2) >= Holders.IntConstants.Get(105456) ? Holders.IntConstants.Get(105464) : Holders.IntConstants.Get(105460)) != 0;
        }

        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string text = "";
            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == Holders.IntConstants.Get(105468))
            {
                text = Holders.StringResources.GetString(725880) + EscapeSqlLiteral(virtualname) + Holders.StringResources.GetString(18361);
            }
            else
            {
                text = Holders.StringResources.GetString(726771);
            }
            // This has the same layout as UpdateGetRegisterID, except that slot 22 uses a
            // different fragment and slot 24 adds a closing fragment. That makes 25 entries, not
            // 24.
            string[] array = new string[25];
            array[0] = Holders.StringResources.GetString(726438);
            array[1] = EscapeSqlLiteral(Cusercode);
            array[2] = Holders.StringResources.GetString(726521);
            array[3] = EscapeSqlLiteral(Company);
            array[4] = Holders.StringResources.GetString(726544);
            array[5] = EscapeSqlLiteral(Sheng);
            array[6] = Holders.StringResources.GetString(726563);
            array[7] = EscapeSqlLiteral(Shi);
            array[8] = Holders.StringResources.GetString(726578);
            array[9] = EscapeSqlLiteral(RegisterType);
            array[10] = Holders.StringResources.GetString(726611);
            array[11] = EscapeSqlLiteral(Person);
            array[12] = Holders.StringResources.GetString(726632);
            array[13] = EscapeSqlLiteral(Tel);
            array[14] = Holders.StringResources.GetString(726649);
            array[15] = EscapeSqlLiteral(Usercount);
            array[16] = Holders.StringResources.GetString(726676);
            array[17] = EscapeSqlLiteral(Payfor);
            array[18] = Holders.StringResources.GetString(726697);
            array[19] = EscapeSqlLiteral(banben);
            array[20] = Holders.StringResources.GetString(726718);
            array[21] = EscapeSqlLiteral(id);
            array[22] = Holders.StringResources.GetString(726832);
            array[23] = text;
            array[24] = Holders.StringResources.GetString(214220);
            string text2 = string.Concat(array);
            return (Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(text2) >= Holders.IntConstants.Get(105576) ? Holders.IntConstants.Get(105584) : Holders.IntConstants.Get(105580)) != 0;
        }

        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string text = "";
            if ((string.IsNullOrEmpty(virtualname) ? 1 : 0) == Holders.IntConstants.Get(105588))
            {
                text = Holders.StringResources.GetString(725880) + EscapeSqlLiteral(virtualname) + Holders.StringResources.GetString(18361);
            }
            else
            {
                text = Holders.StringResources.GetString(726771);
            }
            // The site filter is placed between two fixed fragments, so the filter text must fit
            // the query at that position.
            string text2 = Holders.StringResources.GetString(726847) + text + Holders.StringResources.GetString(727001);
            return Holders.DtHelper.GetWebSQLHelper(DbName).Query(text2).Tables[Holders.IntConstants.Get(105592)];
        }

        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string text = "";
            if ((string.IsNullOrEmpty(virualname) ? 1 : 0) == Holders.IntConstants.Get(105596))
            {
                text = Holders.StringResources.GetString(727042) + EscapeSqlLiteral(virualname) + Holders.StringResources.GetString(18361);
            }
            else
            {
                text = Holders.StringResources.GetString(727073);
            }
            StringBuilder stringBuilder = new StringBuilder();
            // This initial value is what the method returns when the row-count check below fails.
            bool flag = Holders.IntConstants.Get(105600) != 0;
            // The lookup is keyed on the escaped uniqueid plus the site filter. Its result decides
            // whether the write below runs at all.
            string text2 = Holders.StringResources.GetString(727150) + EscapeSqlLiteral(uniqueid) + Holders.StringResources.GetString(727292) + text;
            DataTable dataTable = Holders.DtHelper.GetWebSQLHelper(DbName).Query(text2).Tables[Holders.IntConstants.Get(105604)];
            if (dataTable.Rows.Count > Holders.IntConstants.Get(105608))
            {
                // A cell from the lookup result is converted to an integer. Above the constant, no
                // SQL is executed and flag is set directly. Otherwise the row is written.
                if (int.Parse(Convert.ToString(dataTable.Rows[Holders.IntConstants.Get(105612)][Holders.IntConstants.Get(105616)])) > Holders.IntConstants.Get(105620))
                {
                    flag = Holders.IntConstants.Get(105624) != 0;
                }
                else
                {
                    // In this array, escaped values sit at odd indices separated by the same fixed
                    // fragment. virualname sits in slot 25 between two different fragments. Adding
                    // a field means adding a separator as well, or the columns and values drift
                    // apart.
                    string[] array = new string[27];
                    array[0] = Holders.StringResources.GetString(727327);
                    array[1] = EscapeSqlLiteral(type);
                    array[2] = Holders.StringResources.GetString(64599);
                    array[3] = EscapeSqlLiteral(uniqueid);
                    array[4] = Holders.StringResources.GetString(64599);
                    array[5] = EscapeSqlLiteral(pcid);
                    array[6] = Holders.StringResources.GetString(64599);
                    array[7] = EscapeSqlLiteral(Cusercode);
                    array[8] = Holders.StringResources.GetString(64599);
                    array[9] = EscapeSqlLiteral(Company);
                    array[10] = Holders.StringResources.GetString(64599);
                    array[11] = EscapeSqlLiteral(Sheng);
                    array[12] = Holders.StringResources.GetString(64599);
                    array[13] = EscapeSqlLiteral(Shi);
                    array[14] = Holders.StringResources.GetString(64599);
                    array[15] = EscapeSqlLiteral(Person);
                    array[16] = Holders.StringResources.GetString(64599);
                    array[17] = EscapeSqlLiteral(Tel);
                    array[18] = Holders.StringResources.GetString(64599);
                    array[19] = EscapeSqlLiteral(Usercount);
                    array[20] = Holders.StringResources.GetString(64599);
                    array[21] = EscapeSqlLiteral(PayFor);
                    array[22] = Holders.StringResources.GetString(64599);
                    array[23] = EscapeSqlLiteral(banben);
                    array[24] = Holders.StringResources.GetString(499715);
                    array[25] = EscapeSqlLiteral(virualname);
                    array[26] = Holders.StringResources.GetString(222094);
                    stringBuilder.Append(string.Concat(array));
                    // The write's result is reduced to a bool in the same way as in the other
                    // methods.
                    flag = (Holders.DtHelper.GetWebSQLHelper(DbName).ExecuteSql(Convert.ToString(stringBuilder)) >= Holders.IntConstants.Get(105740) ? Holders.IntConstants.Get(105748) : Holders.IntConstants.Get(105744)) != 0;
                }
            }
            return flag;
        }

#if false // repeat of WebEditionQueryProvider.AutoCheckInAndConfig.cs (EscapeSqlLiteral): the copy there is built
        /// <summary>
        /// Every caller-supplied value passes through this before being spliced into SQL text. The
        /// fixed fragments from the string resources are used as they are.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling each single quote keeps the value inside a quoted SQL literal, so O'Brien
            // becomes O''Brien. A null value comes back as null rather than throwing, and an empty
            // string stays empty.
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}

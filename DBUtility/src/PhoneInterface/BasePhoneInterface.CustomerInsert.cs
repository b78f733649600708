/*
 * Builds one SQL text from a BelratorUpdateCustomerObject and runs it against the database named
 * by cus.DbName, reporting whether any row was affected. The text is made by concatenating the
 * object's field values between fixed resource strings. salesStatus decides which of two layouts
 * is used. Both layouts open and close with resource strings and put the same separator resource
 * between every pair of values. Any exception, including one from a null cus, is caught and
 * becomes false, so callers get no error detail.
 */
using System;
using System.Text;
using Holders;
using Model;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// Returns true only when ExecuteSql reports more than zero rows. The statement is sent
        /// exactly as concatenated, with no parameters.
        /// </summary>
        public bool insertdata(BelratorUpdateCustomerObject cus)
        {
            bool flag = false;
            DateTime now = DateTime.Now;
            // timeText is taken once at entry and fills the first time slot. The second time slot
            // reads DateTime.Now again with the same format, so the two can differ if the clock
            // ticks between them.
            string timeText = now.ToString(StringResources.GetString(115449));
            string sign = "";
            try
            {
                // The layout is chosen by an exact, case-sensitive comparison of salesStatus with
                // resource 114708. A null salesStatus takes the second layout.
                if (cus.salesStatus == StringResources.GetString(114708))
                {
                    // There are 69 parts here: the opening text at 0, the closing text at 68, and
                    // 34 values at odd indexes, each separated by resource 64599 at the even
                    // indexes.
                    string[] result = new string[69];
                    result[0] = StringResources.GetString(5490386);
                    result[1] = cus.Value01;
                    result[2] = StringResources.GetString(64599);
                    result[3] = cus.Value03;
                    result[4] = StringResources.GetString(64599);
                    result[5] = cus.Value05;
                    result[6] = StringResources.GetString(64599);
                    result[7] = cus.Value07;
                    result[8] = StringResources.GetString(64599);
                    result[9] = cus.Value09;
                    result[10] = StringResources.GetString(64599);
                    result[11] = cus.Value11;
                    result[12] = StringResources.GetString(64599);
                    result[13] = cus.Value13;
                    result[14] = StringResources.GetString(64599);
                    result[15] = cus.Value15;
                    result[16] = StringResources.GetString(64599);
                    result[17] = cus.Value17;
                    result[18] = StringResources.GetString(64599);
                    // Most odd slots follow the ValueNN numbering. Slots 19 and 35 hold times
                    // instead, and 37, 51, 55, 57 and 59 hold named properties.
                    result[19] = timeText;
                    result[20] = StringResources.GetString(64599);
                    result[21] = cus.Value21;
                    result[22] = StringResources.GetString(64599);
                    result[23] = cus.Value23;
                    result[24] = StringResources.GetString(64599);
                    result[25] = cus.Value25;
                    result[26] = StringResources.GetString(64599);
                    result[27] = cus.Value27;
                    result[28] = StringResources.GetString(64599);
                    result[29] = cus.Value29;
                    result[30] = StringResources.GetString(64599);
                    result[31] = cus.Value31;
                    result[32] = StringResources.GetString(64599);
                    result[33] = cus.Value33;
                    result[34] = StringResources.GetString(64599);
                    now = DateTime.Now;
                    result[35] = now.ToString(StringResources.GetString(115449));
                    result[36] = StringResources.GetString(64599);
                    result[37] = cus.UserId;
                    result[38] = StringResources.GetString(64599);
                    result[39] = cus.Value39;
                    result[40] = StringResources.GetString(64599);
                    result[41] = cus.Value41;
                    result[42] = StringResources.GetString(64599);
                    result[43] = cus.Value43;
                    result[44] = StringResources.GetString(64599);
                    result[45] = cus.Value45;
                    result[46] = StringResources.GetString(64599);
                    result[47] = cus.Value47;
                    result[48] = StringResources.GetString(64599);
                    result[49] = cus.Value49;
                    result[50] = StringResources.GetString(64599);
                    result[51] = cus.AreaFullName;
                    result[52] = StringResources.GetString(64599);
                    result[53] = cus.Value53;
                    result[54] = StringResources.GetString(64599);
                    result[55] = cus.salesStatus;
                    result[56] = StringResources.GetString(64599);
                    result[57] = cus.Gps;
                    result[58] = StringResources.GetString(64599);
                    result[59] = cus.BTypeId;
                    result[60] = StringResources.GetString(64599);
                    result[61] = cus.Value61;
                    result[62] = StringResources.GetString(64599);
                    result[63] = cus.Value63;
                    result[64] = StringResources.GetString(64599);
                    result[65] = cus.Value65;
                    result[66] = StringResources.GetString(64599);
                    result[67] = cus.Value67;
                    result[68] = StringResources.GetString(322555);
                    // string.Concat treats null entries as empty, so a null field leaves nothing
                    // between its separators rather than throwing.
                    sign = string.Concat(result);
                }
                else
                {
                    // There are 103 parts here: 51 values between a different opening resource and
                    // the same closing resource, with separator 64599 at every even index in
                    // between.
                    string[] logtemp = new string[103];
                    logtemp[0] = StringResources.GetString(5491082);
                    logtemp[1] = cus.Value01;
                    logtemp[2] = StringResources.GetString(64599);
                    logtemp[3] = cus.Value03;
                    logtemp[4] = StringResources.GetString(64599);
                    logtemp[5] = cus.Value05;
                    logtemp[6] = StringResources.GetString(64599);
                    logtemp[7] = cus.Value07;
                    logtemp[8] = StringResources.GetString(64599);
                    logtemp[9] = cus.Value09;
                    logtemp[10] = StringResources.GetString(64599);
                    logtemp[11] = cus.Value11;
                    logtemp[12] = StringResources.GetString(64599);
                    logtemp[13] = cus.Value13;
                    logtemp[14] = StringResources.GetString(64599);
                    logtemp[15] = cus.Value15;
                    logtemp[16] = StringResources.GetString(64599);
                    logtemp[17] = cus.Value17;
                    logtemp[18] = StringResources.GetString(64599);
                    logtemp[19] = timeText;
                    logtemp[20] = StringResources.GetString(64599);
                    logtemp[21] = cus.Value21;
                    logtemp[22] = StringResources.GetString(64599);
                    logtemp[23] = cus.Value23;
                    logtemp[24] = StringResources.GetString(64599);
                    logtemp[25] = cus.Value25;
                    logtemp[26] = StringResources.GetString(64599);
                    logtemp[27] = cus.Value27;
                    logtemp[28] = StringResources.GetString(64599);
                    logtemp[29] = cus.Value29;
                    logtemp[30] = StringResources.GetString(64599);
                    logtemp[31] = cus.Value31;
                    logtemp[32] = StringResources.GetString(64599);
                    logtemp[33] = cus.Value33;
                    logtemp[34] = StringResources.GetString(64599);
                    now = DateTime.Now;
                    logtemp[35] = now.ToString(StringResources.GetString(115449));
                    logtemp[36] = StringResources.GetString(64599);
                    logtemp[37] = cus.UserId;
                    logtemp[38] = StringResources.GetString(64599);
                    // UserId fills both slots 37 and 39, which shifts every later field two
                    // positions compared with the first layout.
                    logtemp[39] = cus.UserId;
                    logtemp[40] = StringResources.GetString(64599);
                    logtemp[41] = cus.Value39;
                    logtemp[42] = StringResources.GetString(64599);
                    logtemp[43] = cus.Value41;
                    logtemp[44] = StringResources.GetString(64599);
                    logtemp[45] = cus.Value43;
                    logtemp[46] = StringResources.GetString(64599);
                    logtemp[47] = cus.Value45;
                    logtemp[48] = StringResources.GetString(64599);
                    logtemp[49] = cus.Value47;
                    logtemp[50] = StringResources.GetString(64599);
                    logtemp[51] = cus.Value49;
                    logtemp[52] = StringResources.GetString(64599);
                    logtemp[53] = cus.AreaFullName;
                    logtemp[54] = StringResources.GetString(64599);
                    logtemp[55] = cus.Value53;
                    logtemp[56] = StringResources.GetString(64599);
                    logtemp[57] = cus.salesStatus;
                    logtemp[58] = StringResources.GetString(64599);
                    logtemp[59] = cus.Gps;
                    logtemp[60] = StringResources.GetString(64599);
                    logtemp[61] = cus.BTypeId;
                    logtemp[62] = StringResources.GetString(64599);
                    logtemp[63] = cus.Value61;
                    logtemp[64] = StringResources.GetString(64599);
                    logtemp[65] = cus.Value63;
                    logtemp[66] = StringResources.GetString(64599);
                    // From this slot on, fields already placed earlier (Value61, Value09, Value05,
                    // Gps, Value39 and others) are written again in a different order, and Value65
                    // appears in two consecutive value slots.
                    logtemp[67] = cus.Value61;
                    logtemp[68] = StringResources.GetString(64599);
                    logtemp[69] = cus.Value09;
                    logtemp[70] = StringResources.GetString(64599);
                    logtemp[71] = cus.Value05;
                    logtemp[72] = StringResources.GetString(64599);
                    logtemp[73] = cus.Gps;
                    logtemp[74] = StringResources.GetString(64599);
                    logtemp[75] = cus.Value39;
                    logtemp[76] = StringResources.GetString(64599);
                    logtemp[77] = cus.Value43;
                    logtemp[78] = StringResources.GetString(64599);
                    logtemp[79] = cus.Value41;
                    logtemp[80] = StringResources.GetString(64599);
                    logtemp[81] = cus.Value47;
                    logtemp[82] = StringResources.GetString(64599);
                    logtemp[83] = cus.Value31;
                    logtemp[84] = StringResources.GetString(64599);
                    logtemp[85] = cus.Value45;
                    logtemp[86] = StringResources.GetString(64599);
                    logtemp[87] = cus.Value49;
                    logtemp[88] = StringResources.GetString(64599);
                    logtemp[89] = cus.Value21;
                    logtemp[90] = StringResources.GetString(64599);
                    logtemp[91] = cus.Value23;
                    logtemp[92] = StringResources.GetString(64599);
                    logtemp[93] = cus.Value03;
                    logtemp[94] = StringResources.GetString(64599);
                    logtemp[95] = cus.BTypeId;
                    logtemp[96] = StringResources.GetString(64599);
                    logtemp[97] = cus.Value65;
                    logtemp[98] = StringResources.GetString(64599);
                    logtemp[99] = cus.Value65;
                    logtemp[100] = StringResources.GetString(64599);
                    logtemp[101] = cus.Value67;
                    // Both layouts end with the same closing resource 322555.
                    logtemp[102] = StringResources.GetString(322555);
                    sign = string.Concat(logtemp);
                }
                // The helper is looked up by cus.DbName on each call. A return of zero is treated
                // as failure, just like an exception.
                flag = DtHelper.GetWebSQLHelper(cus.DbName).ExecuteSql(sign) > 0;
            }
            catch
            {
                // Every exception is swallowed here, including failures while building the text,
                // so false does not tell a failed statement from a bad input object.
                flag = false;
            }
         
            return flag;
        }
    }
}

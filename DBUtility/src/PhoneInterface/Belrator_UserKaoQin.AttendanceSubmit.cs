/*
 * Records one attendance sign from a phone: it checks the request in a fixed order, then writes
 * the sign and its lateness or early-leave figures to the database. Each check that fails returns
 * a list holding a single ReturnList item whose Name is a status value and whose Remark is the
 * message, and later checks never run. After the checks it reads the team's shift times and
 * tolerance minutes, classifies the sign, stores up to three pictures and runs one SQL batch. The
 * leave check, the duplicate-sign check, the phone lookup and the calendar checks are helpers of
 * the class, so they run against the same DbName. Any exception is caught and returned as an item
 * carrying the error text.
 */
using System;
using System.Text;
using System.Data;
using DBUtility.PhoneInterface;
using System.Collections.Generic;
using Model.JsonClass;
using Holders;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 考勤相关
    /// </summary>
    public partial class Belrator_UserKaoQin
    {
        /// <summary>
        /// 提交考勤 BELRATOR_USERKAOQIN
        /// </summary>
        public List<ReturnList> SubmitUserKaoQin(string DbName, string EditionName,
            string LoginID, string SignType, string Longitude, string Latitude, string Address   
            , string Distance,   List<string> imglist  
            , string SAY, string PhoneNum ,string TeamID,string TimeID)
        {
            // Flag starts at the same value as the failure flag, so an exception thrown before the
            // batch runs is reported with that Name.
            string Flag = StringResources.GetString(22585);
            string Message = "";
            List<ReturnList> listReturnList = new List<ReturnList>();
            try
            {
                StringBuilder strSql = new StringBuilder();

                PublicClassInfo P_pubClass = new PublicClassInfo();
                // Holds one slot for each of up to three picture results, in upload order; unused
                // slots stay empty strings and are still written into the insert.
                string[] TableArray = { "", "", "" };

                // The date and time strings are taken here once, so every check and the stored row
                // use the same date even if the call runs past midnight.
                string strCurDate = DateTime.Now.ToString(StringResources.GetString(115449));
                string strCurFlag = StringResources.GetString(22585);
                string strCurTime = DateTime.Now.ToString(StringResources.GetString(9261800));
                string strCurDateTime = DateTime.Now.ToString(StringResources.GetString(9261817));
                // The leave check runs before any other check, so a login that is on leave in this
                // team is rejected before any sign query is made.
                if (IsLeaveByTeamid(DbName, LoginID, TeamID))
                {
                    ReturnList item;
                    item = new ReturnList();
                    item.Name = StringResources.GetString(114722);
                    item.Value = "";
                    item.Remark = StringResources.GetString(9261826);
                    listReturnList.Add(item);
                    return listReturnList;
                }
                
                if (SignType == StringResources.GetString(114708))
                {

                    // For the second sign type, this query counts records for this time slot,
                    // today's date and login; a count above zero stops the sign with its own
                    // message.
                    string strTimeSql = string.Format(StringResources.GetString(9261851), EscapeSqlText(TimeID), strCurDate, EscapeSqlText(LoginID));

                    int intTimeIDTime = (int)new DbHelperFactory().GetDbHelper(DbName).GetSingle(strTimeSql);
                    if (intTimeIDTime > 0)
                    {
                        ReturnList item;
                        item = new ReturnList();
                        item.Name = StringResources.GetString(24390);
                        item.Value = "";
                        item.Remark = StringResources.GetString(9262075);
                        listReturnList.Add(item);
                        return listReturnList;
                    }
                }

                // When GetIfQian reports true for this date, login, sign type, team and time slot,
                // the sign is refused, and the Remark is chosen by which sign type was sent.
                if (GetIfQian(DbName, strCurDate, LoginID, SignType,  TeamID, TimeID))
                {
                    ReturnList item;
                    item = new ReturnList();
                    item.Name = StringResources.GetString(24680);
                    item.Value = "";
                    item.Remark = SignType == StringResources.GetString(114708) ? StringResources.GetString(9262121) : StringResources.GetString(9262104);
                    listReturnList.Add(item);
                    return listReturnList;
                }


                // Rejects a phone number that another login has already used today: the first
                // column of the first row is compared with LoginID, and the remark quotes a named
                // column of that row.
                DataTable dtUser = GetLoginid(DbName, PhoneNum,   strCurDate);
                if (dtUser.Rows.Count > 0)
                {
                    if (Convert.ToString(dtUser.Rows[0][0]) != LoginID)
                    {

                        ReturnList item;
                        item = new ReturnList();
                        item.Name = StringResources.GetString(24444);
                        item.Value = "";
                        item.Remark = StringResources.GetString(9262138) + Convert.ToString(dtUser.Rows[0][StringResources.GetString(9262157)]) + StringResources.GetString(9262176);
                        listReturnList.Add(item);
                        return listReturnList;
                    }
                }

                string strWeekDay = Week();
                // The weekday rule and the date rules combine like this: on a weekday that ifweeks
                // accepts, a date that ifdates flags is rejected; on any other weekday, only a
                // date that ifdatesjiaban accepts may be signed. Both rejections return the same
                // Name and Remark.
                if (ifweeks(DbName, strWeekDay, TeamID))
                {
                    if (ifdates(DbName, strCurDate, TeamID))
                    {
                        ReturnList item;
                        item = new ReturnList();
                        item.Name = StringResources.GetString(114708);
                        item.Value = "";
                        item.Remark = StringResources.GetString(9262187);
                        listReturnList.Add(item);
                        return listReturnList;
                    }
                }
                else
                {
                    if (!ifdatesjiaban(DbName, strCurDate, TeamID))
                    {
                        ReturnList item;
                        item = new ReturnList();
                        item.Name = StringResources.GetString(114708);
                        item.Value = "";
                        item.Remark = StringResources.GetString(9262187);
                        listReturnList.Add(item);
                        return listReturnList;
                    }
                }

                // These defaults are replaced when the shift row is found; when it is not found,
                // the method returns before they are read.
                DateTime dtWorkStart = Convert.ToDateTime(DateTime.Now.ToString(StringResources.GetString(9261800)));
                DateTime dtWorkEnd = Convert.ToDateTime(DateTime.Now.ToString(StringResources.GetString(9261800)));

                string szSql = StringResources.GetString(9262210) + EscapeSqlText(TimeID) + StringResources.GetString(9262352) + EscapeSqlText(TeamID) + StringResources.GetString(321502);

                DataTable myDt = new DbHelperFactory().GetDbHelper(DbName).Query(szSql).Tables[0];

                if (myDt.Rows.Count > 0)
                {
                    // Start and end are cut down to the same time-of-day format as strCurTime, so
                    // the comparisons below set clock times against clock times and ignore the
                    // stored dates.
                    DateTime dtCell = Convert.ToDateTime(Convert.ToString(myDt.Rows[0][StringResources.GetString(9262381)]));
                    dtWorkStart = Convert.ToDateTime(dtCell.ToString(StringResources.GetString(9261800)));
                    dtCell = Convert.ToDateTime(Convert.ToString(myDt.Rows[0][StringResources.GetString(9262400)]));
                    dtWorkEnd = Convert.ToDateTime(dtCell.ToString(StringResources.GetString(9261800)));
                }
                else
                {
                    ReturnList item;
                    item = new ReturnList();
                    item.Name = StringResources.GetString(114747);
                    item.Value = "";
                    item.Remark = StringResources.GetString(9262415);
                    listReturnList.Add(item);
                    return listReturnList;
                }

                // Default tolerances apply unless the team's config row holds a non-empty value; a
                // value that is not numeric makes Convert.ToInt32 throw into the catch.
                int intLateMinutes = IntConstants.Get(349092);
                int intEarlyMinutes = IntConstants.Get(349096);
                string strConfigSql = StringResources.GetString(9262434) + EscapeSqlText(TeamID) + StringResources.GetString(18361);
                DataTable dtConfig = new DbHelperFactory().GetDbHelper(DbName).Query(strConfigSql).Tables[0];
                if (dtConfig.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0][StringResources.GetString(9262692)])))
                        intLateMinutes = Convert.ToInt32(Convert.ToString(dtConfig.Rows[0][StringResources.GetString(9262692)]));
                    if (!string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0][StringResources.GetString(9262721)])))
                        intEarlyMinutes = Convert.ToInt32(Convert.ToString(dtConfig.Rows[0][StringResources.GetString(9262721)]));
                }

                // When a branch below does not set them, the work and lateness minutes keep this
                // initial value and the remark stays empty, and the insert stores them that way.
                string strWorkMins = StringResources.GetString(22585);
                string strCurMins = StringResources.GetString(22585);
                string strCurRemark = "";
                int Mins;
                //上班
                if (SignType == StringResources.GetString(22588))
                {
                    // A sign at or before the shift start is on time; a later sign is measured in
                    // whole minutes and compared with the late tolerance.
                    if (DateTime.Compare(dtWorkStart, Convert.ToDateTime(strCurTime)) >= 0)
                    {
                        strCurFlag = StringResources.GetString(22585);
                    }
                    else
                    {
                        TimeSpan tsLate = (dtWorkStart - Convert.ToDateTime(strCurTime)).Duration();
                        // Minutes ignore seconds and whole days. Example: start 09:00 and sign
                        // 09:07:40 give a span of 7:40, so Mins is 7; with a tolerance of 5 this
                        // is past the tolerance, and with 10 the remark gets the 7 appended.
                        Mins = tsLate.Hours * 60 + tsLate.Minutes;
                        if (Mins > intLateMinutes)
                        {
                            strCurFlag = StringResources.GetString(114708);
                            strCurRemark = StringResources.GetString(9262750);
                        }
                        else
                        {
                            strCurMins = Mins.ToString();
                            strCurRemark = StringResources.GetString(9262755) + strCurMins;
                            strCurFlag = StringResources.GetString(22588);
                        }
                    }
                }
                else if (SignType == StringResources.GetString(114708))
                {
                    // For the second sign type, this query looks up the earlier sign for this
                    // login, today, team and time slot, and reads that row's sign time to work out
                    // the minutes worked.
                    string strSignSql = StringResources.GetString(9262770) + EscapeSqlText(LoginID) + StringResources.GetString(9262897)
                        + DateTime.Now.ToString(StringResources.GetString(115449)) + StringResources.GetString(9262964) + EscapeSqlText(TeamID)
                        + StringResources.GetString(9262993) + EscapeSqlText(TimeID) + StringResources.GetString(28787);
                    DataTable dtSign = new DbHelperFactory().GetDbHelper(DbName).Query(strSignSql).Tables[0];
                    string strSignTime = Convert.ToString(dtSign.Rows[0][StringResources.GetString(9263022)]);

                    DateTime dtNow = Convert.ToDateTime(DateTime.Now.ToString(StringResources.GetString(9261800)));
                    TimeSpan tsWork = (Convert.ToDateTime(strSignTime) - dtNow).Duration();
                    // Worked minutes use the absolute span from the earlier sign to now. Example:
                    // 08:55 to 18:10 is 9:15, so the value is 9*60+15 = 555.
                    strWorkMins = (tsWork.Hours * 60 + tsWork.Minutes).ToString();
                    // Signing at or before the shift end counts as early: the minutes left until
                    // the end are compared with the early tolerance, for example end 18:00 and now
                    // 17:52 give 8. Signing after the end keeps the normal flag.
                    if (DateTime.Compare(dtWorkEnd, Convert.ToDateTime(strCurTime)) >= 0)
                    {
                        TimeSpan tsEarly = (dtWorkEnd - dtNow).Duration();
                        Mins = tsEarly.Hours * 60 + tsEarly.Minutes;
                        if (Mins > intEarlyMinutes)
                        {
                            strCurFlag = StringResources.GetString(114708);
                            strCurRemark = StringResources.GetString(9262750);
                        }
                        else
                        {
                            strCurMins = Mins.ToString();
                            strCurRemark = StringResources.GetString(9263041) + strCurMins;
                            strCurFlag = StringResources.GetString(22588);
                        }
                    }
                    else
                    {
                        strCurFlag = StringResources.GetString(22585);
                    }
                }

                // Each picture is stored through InserMyUploadPicFaceNew under the login id with
                // its index appended. The first element of what it returns fills the slot at the
                // same index.
                for (int i = 0; i < imglist.Count; i++)
                {
                    TableArray[i] = Convert.ToString(P_pubClass.InserMyUploadPicFaceNew(imglist[i], LoginID + StringResources.GetString(22585) + i.ToString(), DbName)[0]);
                }

                // The batch is joined in this order: a statement keyed by login, date, sign type,
                // team and slot, two fixed pieces, the value list, then a closing piece. Caller
                // strings go through EscapeSqlText. The computed date, time, flag, picture and
                // minute strings are added as they are.
                strSql.Append(StringResources.GetString(9263056) + EscapeSqlText(LoginID) + StringResources.GetString(9263186) + strCurDate
                    + StringResources.GetString(9263211) + EscapeSqlText(SignType) + StringResources.GetString(9233128) + EscapeSqlText(TeamID)
                    + StringResources.GetString(9233097) + EscapeSqlText(TimeID) + StringResources.GetString(323000));
                strSql.Append(StringResources.GetString(9263244));
                strSql.Append(StringResources.GetString(9263259));
                strSql.Append(StringResources.GetString(9263677) + EscapeSqlText(LoginID)
                    + StringResources.GetString(64599) + strCurDate
                    + StringResources.GetString(64599) + strCurDateTime
                    + StringResources.GetString(32659) + EscapeSqlText(SignType)
                    + StringResources.GetString(499710) + strCurTime
                    + StringResources.GetString(32659) + strCurFlag
                    + StringResources.GetString(499710) + EscapeSqlText(Longitude)
                    + StringResources.GetString(64599) + EscapeSqlText(Latitude)
                    + StringResources.GetString(64599) + EscapeSqlText(Address)
                    + StringResources.GetString(64599) + EscapeSqlText(Distance)
                    + StringResources.GetString(64599) + TableArray[0]
                    + StringResources.GetString(64599) + TableArray[1]
                    + StringResources.GetString(64599) + TableArray[2]
                    + StringResources.GetString(64599) + EscapeSqlText(SAY)
                    + StringResources.GetString(64599) + EscapeSqlText(PhoneNum)
                    + StringResources.GetString(64599) + EscapeSqlText(TimeID)
                    + StringResources.GetString(64599) + EscapeSqlText(TeamID)
                    + StringResources.GetString(64599) + strWorkMins
                    + StringResources.GetString(64599) + strCurMins
                    + StringResources.GetString(64599) + strCurRemark
                    + StringResources.GetString(64606));
                strSql.Append(StringResources.GetString(9263698));

                // ExecuteSql returns a row count; any count above zero sets the success flag, and
                // zero leaves the failure flag. The result item carries only that Name.
                Flag = new DbHelperFactory().GetDbHelper(DbName).ExecuteSql(strSql.ToString()) > 0 ? StringResources.GetString(22588) : StringResources.GetString(22585);
                ReturnList itemRe;
                itemRe = new ReturnList();
                itemRe.Name = Flag;
                itemRe.Value = "";
                itemRe.Remark = "";
                listReturnList.Add(itemRe);
            }
            catch (Exception myerr)
            {
                // Value and Remark both carry the text from ToolError.ErrorDoneBug, while Name
                // keeps whatever Flag held when the exception was thrown.
                Message = ToolError.ErrorDoneBug(myerr);

                ReturnList item;
                item = new ReturnList();
                item.Name = Flag;
                item.Value = ToolError.ErrorDoneBug(myerr);
                item.Remark = ToolError.ErrorDoneBug(myerr);
                listReturnList.Add(item);
            }

            return listReturnList;
        }

        /// <summary>Whether the login is on leave in the team (nothing holds its query).</summary>
        private bool IsLeaveByTeamid(string DbName, string LoginID, string TeamID)
        {
            throw NotInRepository.Rule("Belrator_UserKaoQin.IsLeaveByTeamid");
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL string literal; null
        /// comes back as null and adds nothing to the concatenated text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

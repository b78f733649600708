using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Model;
using Model.JsonClass;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    partial class Belrator_UserKaoQin
    {
        private bool IsLeaveByTeamid(string dbName, string loginID, string teamID)
        {
            throw NotInRepository.Rule("Belrator_UserKaoQin.IsLeaveByTeamid");
        }

        private bool CheckIsHasTodayKaoQin(string dbName, string strCurDate, string loginID, string signType, string teamID, string timeID)
        {
            throw NotInRepository.Rule("Belrator_UserKaoQin.CheckIsHasTodayKaoQin");
        }

        private DataTable GetUseridByPhoneNum(string dbName, string phoneNum, string strCurDate)
        {
            throw NotInRepository.Rule("Belrator_UserKaoQin.GetUseridByPhoneNum");
        }

        private string GetCurWeekDay()
        {
            throw NotInRepository.Rule("Belrator_UserKaoQin.GetCurWeekDay");
        }

        private bool IsWorkWeekDay(string dbName, string strWeekDay, string teamID)
        {
            throw NotInRepository.Rule("Belrator_UserKaoQin.IsWorkWeekDay");
        }

        private bool IsHoliday(string dbName, string strCurDate, string teamID)
        {
            throw NotInRepository.Rule("Belrator_UserKaoQin.IsHoliday");
        }

        private bool IsNotAdjustWorkDay(string dbName, string strCurDate, string teamID)
        {
            throw NotInRepository.Rule("Belrator_UserKaoQin.IsNotAdjustWorkDay");
        }
    }
}

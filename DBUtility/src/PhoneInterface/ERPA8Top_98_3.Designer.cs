using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Holders;
using Model;
using System;
using JsonClass = Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3:BasePhoneInterface
    {
        public override DataTable BillBodyPTypeCheckSerial(JsonClass.BillBodyPTypeCheckSerialObject back)
        {
            string RetuenValue = "";
            var itemid = "";
            string d, d1;
            StringBuilder ccsb;
            List<string>.Enumerator items = back.PSN.GetEnumerator();
            try
            {
                while (items.MoveNext())
                {
                    string item = items.Current;
                    itemid = itemid + item + StringResources.GetString(18350);
                }
            }
            finally
            {
                items.Dispose();
            }
            string ids = itemid;
            char[] trimChars = new char[IntConstants.Get(260140)];
            trimChars[IntConstants.Get(260144)] = (char)IntConstants.Get(260148);
            itemid = ids.TrimEnd(trimChars);
            d = "";
            d1 = "";
            ccsb = new StringBuilder();
            if (this.StockPermissionsFailure(back.DbName))
            {
                if ((string.IsNullOrEmpty(back.K3ID) ? 1 : 0) == IntConstants.Get(260152))
                {
                    d = StringResources.GetString(4854988);
                }
                if ((string.IsNullOrEmpty(back.BillNoCode) ? 1 : 0) == IntConstants.Get(260156))
                {
                    d1 = StringResources.GetString(4855055);
                }
                if ((string.IsNullOrEmpty(back.IsSum) ? 1 : 0) == IntConstants.Get(260160))
                {
                    ccsb.Append(StringResources.GetString(4855130));
                }
                if ((string.IsNullOrEmpty(back.IsReCBrandID) ? 1 : 0) == IntConstants.Get(260164))
                {
                    ccsb.Append(StringResources.GetString(4855217));
                }
                if ((string.IsNullOrEmpty(back.IsReEmsNameID) ? 1 : 0) == IntConstants.Get(260168))
                {
                    ccsb.Append(StringResources.GetString(4855304));
                }
            }

            if (string.Equals(back.Unitary, StringResources.GetString(4463341)))
            {
                string[] fzu = new string[IntConstants.Get(260172)];
                fzu[IntConstants.Get(260176)] = StringResources.GetString(25842);
                fzu[IntConstants.Get(260180)] = StringResources.GetString(25872);
                fzu[IntConstants.Get(260184)] = StringResources.GetString(25911);
                if (fzu.Contains(back.TranType))
                {
                    string sql = StringResources.GetString(4855383) + d1 + d + StringResources.GetString(4857455);
                    object[] arm = new object[IntConstants.Get(260188)];
                    arm[IntConstants.Get(260192)] = SqlText(back.BillNo);
                    arm[IntConstants.Get(260196)] = SqlText(back.UserID);
                    arm[IntConstants.Get(260200)] = SqlText(back.BillNoCode);
                    arm[IntConstants.Get(260204)] = SqlText(back.K3ID);
                    arm[IntConstants.Get(260208)] = SqlText(itemid);
                    arm[IntConstants.Get(260212)] = SqlText(back.IsSum);
                    arm[IntConstants.Get(260216)] = SqlText(back.PTypeID);
                    arm[IntConstants.Get(260220)] = SqlText(back.DepartMentID);
                    arm[IntConstants.Get(260224)] = SqlText(back.IsReCBrandID);
                    arm[IntConstants.Get(260228)] = SqlText(back.IsReEmsNameID);
                    arm[IntConstants.Get(260232)] = Convert.ToString(ccsb);
                    RetuenValue = string.Format(sql, arm);
                }
                else
                {
                    string sql = StringResources.GetString(4860157);
                    object[] arm = new object[IntConstants.Get(260236)];
                    arm[IntConstants.Get(260240)] = SqlText(back.BillNo);
                    arm[IntConstants.Get(260244)] = SqlText(back.UserID);
                    arm[IntConstants.Get(260248)] = SqlText(back.BillNoCode);
                    arm[IntConstants.Get(260252)] = SqlText(back.K3ID);
                    arm[IntConstants.Get(260256)] = SqlText(itemid);
                    RetuenValue = string.Format(sql, arm);
                }
            }
            else if (string.Equals(back.Unitary, StringResources.GetString(4464616)))
            {
                string sql = StringResources.GetString(4861661) + d1 + d + StringResources.GetString(4863103);
                object[] arm = new object[IntConstants.Get(260260)];
                arm[IntConstants.Get(260264)] = SqlText(back.BillNo);
                arm[IntConstants.Get(260268)] = SqlText(back.UserID);
                arm[IntConstants.Get(260272)] = SqlText(back.BillNoCode);
                arm[IntConstants.Get(260276)] = SqlText(back.K3ID);
                arm[IntConstants.Get(260280)] = SqlText(itemid);
                arm[IntConstants.Get(260284)] = SqlText(back.IsSum);
                arm[IntConstants.Get(260288)] = SqlText(back.PTypeID);
                arm[IntConstants.Get(260292)] = SqlText(back.DepartMentID);
                arm[IntConstants.Get(260296)] = SqlText(back.IsReCBrandID);
                arm[IntConstants.Get(260300)] = SqlText(back.IsReEmsNameID);
                arm[IntConstants.Get(260304)] = Convert.ToString(ccsb);
                RetuenValue = string.Format(sql, arm);
            }
            return DtHelper.GetWebSQLHelper(back.DbName).Query(ObjectTextFormatter.Format(RetuenValue)).Tables[IntConstants.Get(260308)];
        }

        public override DataTable GetBossOneTable(string beginDate, string endDate, string STypeID, string OperatorID, string DBName)
        {
            DbHelperSQL DBHelperSQL = DtHelper.GetWebSQLHelper(DBName);
            var sqlStr = StringResources.GetString(282424);
            object[] arm = new object[IntConstants.Get(260312)];
            arm[IntConstants.Get(260316)] = SqlText(beginDate);
            arm[IntConstants.Get(260320)] = SqlText(endDate);
            arm[IntConstants.Get(260324)] = SqlText(STypeID);
            arm[IntConstants.Get(260328)] = SqlText(OperatorID);
            var dt = TimeoutIgnoringQuery.Query(DBHelperSQL, string.Format(sqlStr, arm), IntConstants.Get(260332));

            var returnTable = dt.Tables[IntConstants.Get(260336)];
            return returnTable;
        }

#if false // repeat of SqlText in ERPA8Top_98_3.SaveBarCode.cs
        private static object SqlText(object value)
        {
            var text = value as string;
            return text == null ? value : text.Replace("'", "''");
        }
#endif
    }
}

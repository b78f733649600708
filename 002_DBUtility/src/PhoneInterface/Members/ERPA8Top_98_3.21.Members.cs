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
    partial class ERPA8Top_98_3
    {
        private bool InRole(ERPA8Top_98_3 eRPA8Top_98_3, string dbName, string loginid)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.InRole");
        }

        private DataTable GetDataTableOut(object value, string v, DataTable dt, Dictionary<string, object> m)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetDataTableOut");
        }

        private object TldDb(string dbName)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.TldDb");
        }

        private string GetSelectFirstValue(object value, string v1, string v2, string cmd)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetSelectFirstValue");
        }

        private string ERPGetStatus(LookBTypeNoteRootObject m)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.ERPGetStatus");
        }

        private DataTable GetDataTableOut(object value, string sqls, DataTable dt)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetDataTableOut");
        }

        private object StartConnection(string database)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.StartConnection");
        }
    }
}

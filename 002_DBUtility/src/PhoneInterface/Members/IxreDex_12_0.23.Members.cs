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
    partial class IxreDex_12_0
    {
        private object Getdictionary(Dictionary<string, object> insertVipCard)
        {
            throw NotInRepository.Rule("IxreDex_12_0.Getdictionary");
        }

        private Dictionary<string, object> GetRetDic()
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetRetDic");
        }

        private DataTable GetEmptyTable()
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetEmptyTable");
        }

        private void Add2Dic(object para, string v1, string v2)
        {
            throw NotInRepository.Rule("IxreDex_12_0.Add2Dic");
        }

        private void Add2Dic(object para, string v, DateTime birthday)
        {
            throw NotInRepository.Rule("IxreDex_12_0.Add2Dic");
        }

        private void Add2Dic(object para, string v1, int v2)
        {
            throw NotInRepository.Rule("IxreDex_12_0.Add2Dic");
        }

        private bool GetYYType(IxreDex_12_0 ixreDex_12_0, string dbName, string loginid)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetYYType");
        }

        private void Add2Dic(object para, string v1, bool v2)
        {
            throw NotInRepository.Rule("IxreDex_12_0.Add2Dic");
        }
    }
}

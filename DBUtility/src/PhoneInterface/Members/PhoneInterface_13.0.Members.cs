/*
 * Declares three private IxreDex_13_0 helpers, one returning bool and two returning DataTable from
 * a database name, a value and an edition name; each throws the exception NotInRepository.Rule
 * returns for its qualified name.
 */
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
    partial class IxreDex_13_0
    {
        private bool PRestriction(string dbName, string typeid, string xiwamaxnumber)
        {
            throw NotInRepository.Rule("IxreDex_13_0.PRestriction");
        }

        private DataTable tb_PTypeEditionCustom(string dbName, object value, string editionName)
        {
            throw NotInRepository.Rule("IxreDex_13_0.tb_PTypeEditionCustom");
        }

        private DataTable tb_PType(string dbName, object value, string editionName)
        {
            throw NotInRepository.Rule("IxreDex_13_0.tb_PType");
        }
    }
}

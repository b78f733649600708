/*
 * Declares four private IxreDex_12_8 helpers, one returning bool, two returning DataTable and one
 * returning string; each throws the exception NotInRepository.Rule returns for a label naming its
 * class and method.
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
    partial class IxreDex_12_8
    {
        /// <summary>
        /// IxreDex_12_9 has a method with this name too; each label is prefixed with its own class,
        /// so the message tells the two apart.
        /// </summary>
        private bool fillkckcllllzz(string dbName, string typeid, string xiwamaxnumber)
        {
            throw NotInRepository.Rule("IxreDex_12_8.fillkckcllllzz");
        }

        private DataTable CishuzifuchulitableAllColumn(DataTable dataTable, string v)
        {
            throw NotInRepository.Rule("IxreDex_12_8.CishuzifuchulitableAllColumn");
        }

        private DataTable IxreDex_12_4AttributeFor_SQ(DataTable bcmtab)
        {
            throw NotInRepository.Rule("IxreDex_12_8.IxreDex_12_4AttributeFor_SQ");
        }

        private string WhereSelfFramewkR1(string dbName, string v1, string v2, string userid)
        {
            throw NotInRepository.Rule("IxreDex_12_8.WhereSelfFramewkR1");
        }
    }
}

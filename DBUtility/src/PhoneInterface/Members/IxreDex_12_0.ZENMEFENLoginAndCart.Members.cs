/*
 * Declares three private IxreDex_12_0 helpers, each throwing the exception NotInRepository.Rule
 * returns for its own qualified name, so none yields a value.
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
    partial class IxreDex_12_0
    {
        private string PrepareID(string eaz)
        {
            throw NotInRepository.Rule("IxreDex_12_0.PrepareID");
        }

        private string PrepareSql(string eaz)
        {
            throw NotInRepository.Rule("IxreDex_12_0.PrepareSql");
        }

        /// <summary>
        /// Neither the table nor the ID string is read before the throw.
        /// </summary>
        private DataTable prepareID_ResultView(DataTable returDataTable, string prepareID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.prepareID_ResultView");
        }
    }
}

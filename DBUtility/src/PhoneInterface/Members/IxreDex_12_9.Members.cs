/*
 * Declares three private IxreDex_12_9 helpers; each throws the exception NotInRepository.Rule
 * returns for its class-qualified name instead of returning.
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
    partial class IxreDex_12_9
    {
        private bool fillkckcllllzz(string dbName, string typeid, string xiwamaxnumber)
        {
            throw NotInRepository.Rule("IxreDex_12_9.fillkckcllllzz");
        }

        private DataTable GetBasePTypeDateTableForModelAttribute2(string dbName)
        {
            throw NotInRepository.Rule("IxreDex_12_9.GetBasePTypeDateTableForModelAttribute2");
        }

        /// <summary>
        /// The uPback argument is not touched before the throw, so a null one leads to the same
        /// exception.
        /// </summary>
        private List<object> FiletCPtype(PTypeRootObject uPback)
        {
            throw NotInRepository.Rule("IxreDex_12_9.FiletCPtype");
        }
    }
}

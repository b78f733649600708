/*
 * Adds GetListFilter and GetSum to IxreDex_12_0 as private string members. Each throws the result
 * of NotInRepository.Rule for its qualified name, so no call returns text.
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
        private string GetListFilter(string v, string listID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetListFilter");
        }

        private string GetSum(string dBName, string v1, string v2, string pTypeID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetSum");
        }
    }
}

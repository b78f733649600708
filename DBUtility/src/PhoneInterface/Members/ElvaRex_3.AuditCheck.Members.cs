/*
 * Three private ElvaRex_3 helpers: a per-account-set config string, a function value, and a bool
 * check over a parameter array. Each throws the exception NotInRepository.Rule returns for its
 * qualified name.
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
    partial class ElvaRex_3
    {
        private string ERPConfig(string dbName)
        {
            throw NotInRepository.Rule("ElvaRex_3.ERPConfig");
        }

        private string FunctionValues(object value, string function)
        {
            throw NotInRepository.Rule("ElvaRex_3.FunctionValues");
        }

        /// <summary>
        /// Nothing reads the IDataParameter array before the throw.
        /// </summary>
        private bool IsProExistsNoHaveExtPara(object value, string v, IDataParameter[] parameters)
        {
            throw NotInRepository.Rule("ElvaRex_3.IsProExistsNoHaveExtPara");
        }
    }
}

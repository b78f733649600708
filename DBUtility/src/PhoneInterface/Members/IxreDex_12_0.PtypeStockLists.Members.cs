/*
 * Adds GetPdTypeList to IxreDex_12_0, taking a database name, two object values and an entity
 * string. It throws what NotInRepository.Rule returns for its qualified name.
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
        private string GetPdTypeList(string dbName, object cIMCAS_COD_PTYPE1, object cIMCAS_COD_PTYPE2, string entity)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetPdTypeList");
        }
    }
}

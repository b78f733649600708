/*
 * Adds three private members to IxreDex_12_0 that return a string, an int and a bool. Each body
 * throws what NotInRepository.Rule returns for its qualified name, so no string, number or flag
 * comes back.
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
        private string CreatePTypeGroupdataSqlSelect(string dbName, string ClassifyGid, string PTypeGid, string loginID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.CreatePTypeGroupdataSqlSelect");
        }

        private int Get_PersonnelPowerClassification(string dbName, string LoginID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.Get_PersonnelPowerClassification");
        }

        /// <summary>
        /// Unlike the other two, TableIsORField takes two plain strings and no database name. Its
        /// body throws in the same way.
        /// </summary>
        private bool TableIsORField(string v1, string v2)
        {
            throw NotInRepository.Rule("IxreDex_12_0.TableIsORField");
        }
    }
}

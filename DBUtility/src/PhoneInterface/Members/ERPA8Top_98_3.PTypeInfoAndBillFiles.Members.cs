/*
 * Adds GetRightWhere and GetInWhere to ERPA8Top_98_3; each throws what NotInRepository.Rule builds
 * from its qualified name, so no condition text is returned.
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
    partial class ERPA8Top_98_3
    {
        private string GetRightWhere(string dBName, string v1, string v2, string loginID)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetRightWhere");
        }

        /// <summary>
        /// pTypeID is never read.
        /// </summary>
        private string GetInWhere(string v, string pTypeID)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetInWhere");
        }
    }
}

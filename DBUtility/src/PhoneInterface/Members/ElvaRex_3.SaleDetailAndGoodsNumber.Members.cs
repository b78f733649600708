/*
 * Adds four private members to ElvaRex_3. GetBaseParam and getChildrenSql return strings,
 * GetParamValue returns an object, and SetTotalObject returns nothing. Each passes its qualified
 * name to NotInRepository.Rule and throws the result.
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
        private string GetBaseParam(string cfdm, string v1, string v2, string shandh)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetBaseParam");
        }

        private string getChildrenSql(string v1, string v2, string flag)
        {
            throw NotInRepository.Rule("ElvaRex_3.getChildrenSql");
        }

        private object GetParamValue(string v1, string v2)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetParamValue");
        }

        /// <summary>
        /// The model passed in stays as the caller left it, because the throw comes before any use
        /// of it.
        /// </summary>
        private void SetTotalObject(GetATypeTotalDetailReportRootObject model, string v)
        {
            throw NotInRepository.Rule("ElvaRex_3.SetTotalObject");
        }
    }
}

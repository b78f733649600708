/*
 * Adds CommonProcurementDetail and LookUpValue to ElvaRex_3 as private string members. Each passes
 * its qualified name to NotInRepository.Rule and throws the result, so neither reaches a return
 * statement.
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
        private string CommonProcurementDetail(string useID, string v1, string v2, string pUT)
        {
            throw NotInRepository.Rule("ElvaRex_3.CommonProcurementDetail");
        }

        private string LookUpValue(string v, string creatorName)
        {
            throw NotInRepository.Rule("ElvaRex_3.LookUpValue");
        }
    }
}

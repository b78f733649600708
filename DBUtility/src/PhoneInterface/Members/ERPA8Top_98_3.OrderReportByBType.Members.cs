/*
 * Adds GetCondition and SumCol2 to ERPA8Top_98_3; neither reads its arguments, and each throws
 * what NotInRepository.Rule builds from its qualified name, so neither returns a string.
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
        private string GetCondition(string v, string bILLNO)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.GetCondition");
        }

        private string SumCol2(string sUBFACTORYID, string v1, string v2, string clientType)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.SumCol2");
        }
    }
}

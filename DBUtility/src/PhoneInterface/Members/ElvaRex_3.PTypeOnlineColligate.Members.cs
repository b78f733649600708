/*
 * Adds three private string members to ElvaRex_3: two are named for a price rule and one for a VIP
 * price. Each hands its qualified name to NotInRepository.Rule and throws what it returns, so none
 * of them gives back a string to its caller.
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
        private string GetPTypeIDInPriceRule(string v1, string v2, string godownID)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetPTypeIDInPriceRule");
        }

        private string GetPTypeIDInPriceRuleBig(string v, string postWeb)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetPTypeIDInPriceRuleBig");
        }

        private string GetVIPPrice(string versionNo, string v1, string v2, string customerID)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetVIPPrice");
        }
    }
}

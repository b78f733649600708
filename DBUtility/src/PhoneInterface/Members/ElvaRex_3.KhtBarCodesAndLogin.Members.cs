/*
 * DIsOk takes a merchant id and a user id, and every call throws the exception
 * NotInRepository.Rule returns, so it yields no bool.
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
        private bool DIsOk(string merchantId, string userId)
        {
            throw NotInRepository.Rule("ElvaRex_3.DIsOk");
        }
    }
}

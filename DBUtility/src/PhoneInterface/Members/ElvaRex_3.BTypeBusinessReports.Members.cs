/*
 * GetTServicerwhere takes two strings, and every call throws the exception NotInRepository.Rule
 * returns, so no filter object comes back.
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
        private object GetTServicerwhere(string v, string subject_type)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetTServicerwhere");
        }
    }
}

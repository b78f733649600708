/*
 * Gives BasePhoneInterface an internal string method that throws the exception
 * NotInRepository.Rule returns for the label BasePhoneInterface.GetPTypeColligateWhere.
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
    public abstract partial class BasePhoneInterface
    {
        internal string GetPTypeColligateWhere(object v, string loginId, string lType, string pID)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetPTypeColligateWhere");
        }
    }
}

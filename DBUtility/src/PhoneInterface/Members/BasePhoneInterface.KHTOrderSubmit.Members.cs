/*
 * Declares six private helpers on BasePhoneInterface, among them two Coommfunc and two
 * GetSQLString overloads; each body throws the exception NotInRepository.Rule builds from its
 * qualified name.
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
        /// <summary>
        /// The ref dt and strSql stay as the caller passed them, since the throw comes before any
        /// assignment.
        /// </summary>
        private void Coommfunc(string editionName, string v1, object value, KHTSubmitPTypeJoinShoppingCart model, object v2, ref DataTable dt, ref string strSql)
        {
            throw NotInRepository.Rule("BasePhoneInterface.Coommfunc");
        }

        private bool CheckError(string strSql, string v1, bool v2)
        {
            throw NotInRepository.Rule("BasePhoneInterface.CheckError");
        }

        /// <summary>
        /// A format string with an object array binds here, and the six-argument form is chosen by
        /// its count.
        /// </summary>
        private string GetSQLString(string cmdString, object[] cmdParams)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetSQLString");
        }

        /// <summary>
        /// This overload differs from the other Coommfunc only in its fourth parameter, typed
        /// object; a KHTSubmitPTypeJoinShoppingCart argument binds to the other overload.
        /// </summary>
        private void Coommfunc(string editionName, string v1, object value1, object value2, object v2, ref DataTable dt, ref string strSql)
        {
            throw NotInRepository.Rule("BasePhoneInterface.Coommfunc");
        }

        private string JsonStrValue(string v, object value)
        {
            throw NotInRepository.Rule("BasePhoneInterface.JsonStrValue");
        }

        private string GetSQLString(string v, object value, string pGalleryId, string csUserId, string currBillNumber, string strJson)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetSQLString");
        }
    }
}

/*
 * Declares GetSetting_XIds and GetSetting_XCode, which both take a BasePhoneInterface and a sGid
 * and both throw the exception NotInRepository.Rule builds.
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
        private string GetSetting_XIds(BasePhoneInterface basePhoneInterface, string sGid, string v1, string v2, string s2Name)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetSetting_XIds");
        }

        /// <summary>
        /// The ref aa and code are left as passed, because nothing is assigned before the throw.
        /// </summary>
        private void GetSetting_XCode(BasePhoneInterface basePhoneInterface, string sGid, ref string aa, ref string code)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetSetting_XCode");
        }
    }
}

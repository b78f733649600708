/*
 * Two ElvaRex_3 helpers: Clear takes SQL text, and GetPageSurface takes a filter and a parameter
 * dictionary. Each throws the exception NotInRepository.Rule returns for its qualified name.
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
        private object Clear(string strSqls)
        {
            throw NotInRepository.Rule("ElvaRex_3.Clear");
        }

        /// <summary>
        /// paramDic is accepted but not read before the exception.
        /// </summary>
        private DataTable GetPageSurface(object value1, string strFilter, object value2, Dictionary<string, object> paramDic)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetPageSurface");
        }
    }
}

/*
 * Four ElvaRex_3 SQL-text builders keyed by group corporation number. Each throws the exception
 * NotInRepository.Rule returns for its qualified name, so callers that join their output into a
 * query never receive a string.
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
        private string GetBCompanyCodeByPlatform(string groupCorpNo, string openPlatFormFlag)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetBCompanyCodeByPlatform");
        }

        private string GetFGSJHView(string groupCorpNo)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetFGSJHView");
        }

        private string GetPlatformNoView(string groupCorpNo, string v1, string v2, string openPlatFormFlag)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetPlatformNoView");
        }

        /// <summary>
        /// The method takes eleven string arguments, and it reads none of them before the throw.
        /// </summary>
        private string GetBTypeDaySaleSQL(string v, string groupCorpNo, string strWhere, string strWhere02, string strJJ, string strXSjechu, string strDMSjechu, string strHYK, string strZXHYk, string strHuoTuiHuan, string strZj)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetBTypeDaySaleSQL");
        }
    }
}

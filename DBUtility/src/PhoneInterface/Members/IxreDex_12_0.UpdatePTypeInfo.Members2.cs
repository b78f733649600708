/*
 * Adds three private void members to IxreDex_12_0. SaveColorPicture and SelltSkuDetails take a
 * connection and an article number, and InsertIfNotExist takes a PTypeRootObject. Each throws the
 * result of NotInRepository.Rule for its qualified name before doing anything else, so every call
 * ends in an exception.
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
    partial class IxreDex_12_0
    {
        private void SaveColorPicture(string connection, string articleNumber, string v, string picUrl, string colorName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.SaveColorPicture");
        }

        private void InsertIfNotExist(PTypeRootObject uPback)
        {
            throw NotInRepository.Rule("IxreDex_12_0.InsertIfNotExist");
        }

        private void SelltSkuDetails(string connection, string articleNumber)
        {
            throw NotInRepository.Rule("IxreDex_12_0.SelltSkuDetails");
        }
    }
}

/*
 * Adds MergeMessage and ModifyUserDataTableColumnName to ERPA8Top_98_3; each throws what
 * NotInRepository.Rule builds from its qualified name, so neither changes the model nor returns a
 * table.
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
        private void MergeMessage(GetDispatchBillListModel model, string v1, string v2)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.MergeMessage");
        }

        private DataTable ModifyUserDataTableColumnName(object value, int v)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.ModifyUserDataTableColumnName");
        }
    }
}

/*
 * Adds one fixed key with an empty value to the inherited insert dictionaries before passing type
 * creation to the base implementation.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json.Linq;
using Model.JsonClass;
using System.Text;
using System.Linq.Expressions;
using System.Data.SqlClient;
using log4net;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Sits between BillDataAccess and TypeInsertAccess; TypeInsertAccess calls these overrides
    /// after seeding the same dictionaries.
    /// </summary>
    class LegacyTypeInsertAccess: BillDataAccess
    {
        public LegacyTypeInsertAccess()
        {
        }

        /// <summary>
        /// Dictionary.Add throws on a key already present, so insertBtype must not hold this key
        /// yet; UpdateReason, Distance and DataType are not forwarded, and the base gets empty
        /// strings instead.
        /// </summary>
        public override List<Object> AddBtype(AddNewBtypeRootObject model, string UpdateReason, string Distance, string DataType)
        {
            insertBtype.Add(Holders.StringResources.GetString(31187), "");
            return base.AddBtype(model, "", "", "");
        }

        public override List<Object> InsertPtype(PTypeRootObject UPback)
        {
            insertPtype.Add(Holders.StringResources.GetString(31187), "");
            return base.InsertPtype(UPback);
        }
    }
}

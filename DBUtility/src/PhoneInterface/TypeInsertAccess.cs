/*
 * Starts each Btype or Ptype insert with a fresh dictionary holding one key, then calls
 * LegacyTypeInsertAccess. That class adds its own key to the same dictionary before the base
 * insert runs, so the dictionary ends up with both entries.
 */
using Microsoft.CSharp.RuntimeBinder;
using Model;
using Model.JsonClass;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Text;

namespace DBUtility.PhoneInterface
{
    class TypeInsertAccess: LegacyTypeInsertAccess
    {
        public TypeInsertAccess()
        {
        }

        public override List<object> AddBtype(AddNewBtypeRootObject model, String UpdateReason, string Distance, string DataType)
        {
            // A new dictionary per call keeps entries from an earlier call on the same instance
            // from carrying over, so the later Add in LegacyTypeInsertAccess does not meet a
            // leftover key.
            insertBtype = new Dictionary<string, object>();
            insertBtype.Add(Holders.StringResources.GetString(2357991), "");
            return base.AddBtype(model, "", "", "");
        }

        public override List<Object> InsertPtype(PTypeRootObject UPback)
        {
            // Same reset as AddBtype, applied to insertPtype.
            insertPtype = new Dictionary<string, object>();
            insertPtype.Add(Holders.StringResources.GetString(2357991), "");
            return base.InsertPtype(UPback);
        }
    }
}

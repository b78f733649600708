/*
 * Builds and runs the sale-bill dispatch query. The model's status fields become a condition
 * fragment (currSQL), and its direct-delivery and transaction-type fields become a second fragment
 * (codes). Both are formatted into one of two templates chosen by MinMaxType. The status values,
 * login id, system setting and TranType are passed separately to the query runner, on a context
 * opened for model.DbName.
 */
using Holders;
using Model.JsonClass;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
namespace DBUtility.PhoneInterface
{
    partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override System.Data.DataTable GetSaleBillDispatchData(Model.JsonClass.GetSaleBillDispatchData model)
        {
            // The setting is read first because its emptiness decides one fragment below, and it
            // is also passed with the query values.
            string filterValue = this.IsGetSysDataValues(model.DbName, StringResources.GetString(5013892));
            string currSQL = "";
            string codes = "";
            // Each status test turns the field's emptiness into 1 or 0 and compares it with a
            // configured constant. On a match a fixed condition is appended, so currSQL grows in
            // this order: Executing, Uncontrolled, Completed, Controlled, unit keys, pending,
            // transaction type.
            if ((string.IsNullOrEmpty(model.Executing) ? 1 : 0) == IntConstants.Get(262764))
            {
                currSQL = currSQL + StringResources.GetString(5013937);
            }
            if ((string.IsNullOrEmpty(model.Uncontrolled) ? 1 : 0) == IntConstants.Get(262768))
            {
                currSQL = currSQL + StringResources.GetString(5014004);
            }
            if ((string.IsNullOrEmpty(model.Completed) ? 1 : 0) == IntConstants.Get(262772))
            {
                currSQL = currSQL + StringResources.GetString(5014065);
            }
            if ((string.IsNullOrEmpty(model.Controlled) ? 1 : 0) == IntConstants.Get(262776))
            {
                currSQL = currSQL + StringResources.GetString(5014118);
            }
            if ((string.IsNullOrEmpty(model.Exc_Unit_Keys) ? 1 : 0) == IntConstants.Get(262780))
            {
                // The unit keys are rewritten on the model itself, so the wrapped text stays in
                // model.Exc_Unit_Keys after the call.
                model.Exc_Unit_Keys = StringResources.GetString(5014171) + model.Exc_Unit_Keys.Replace(StringResources.GetString(18350), StringResources.GetString(64599)) + StringResources.GetString(222094);
                currSQL = currSQL + StringResources.GetString(5014182) + model.Exc_Unit_Keys;
            }
            // When Pending is empty, the result depends only on a configured constant being
            // non-zero, and NotExecuted is not looked at.
            if (string.IsNullOrEmpty(model.Pending)
                ? IntConstants.Get(262788) != 0
                : (string.IsNullOrEmpty(model.NotExecuted) ? 1 : 0) == IntConstants.Get(262784))
            {
                currSQL = currSQL + StringResources.GetString(5014219);
            }
            if (model.TranType == StringResources.GetString(22585))
            {
                if ((string.IsNullOrEmpty(filterValue) ? 1 : 0) == IntConstants.Get(262792))
                {
                    currSQL = currSQL + StringResources.GetString(5014547);
                }
            }
            // bilCode becomes template text rather than a format argument; DeliveryState only
            // chooses between two fixed fragments.
            string bilCode = StringResources.GetString(5014707);
            if (model.DeliveryState == StringResources.GetString(5014762))
            {
                bilCode = StringResources.GetString(5014779);
            }
            // codes stays empty unless DirectDelivery matches; each TranType test then appends its
            // own fragment independently.
            if (model.DirectDelivery == StringResources.GetString(22588))
            {
                if (model.TranType == StringResources.GetString(22588))
                {
                    codes = codes + StringResources.GetString(5014832);
                }
                if (model.TranType == StringResources.GetString(114708))
                {
                    codes = codes + StringResources.GetString(5014889);
                }
                if (model.TranType == StringResources.GetString(24680))
                {
                    codes = codes + StringResources.GetString(5014946);
                }
                if (model.TranType == StringResources.GetString(114747))
                {
                    codes = codes + StringResources.GetString(5015009);
                }
            }
            string sql = string.Empty;
            // Both branches build the same five-part template (leading text, department name,
            // fixed text, bilCode, fixed text) and differ only in the leading fragment; currSQL
            // fills {0} and codes {1}. Contains requires a non-null MinMaxType.
            if (model.MinMaxType.Contains(StringResources.GetString(24413)))
            {
                string[] parts = new string[IntConstants.Get(262796)];
                parts[IntConstants.Get(262800)] = StringResources.GetString(5015076);
                parts[IntConstants.Get(262804)] = model.DepartmentName;
                parts[IntConstants.Get(262808)] = StringResources.GetString(5018902);
                parts[IntConstants.Get(262812)] = bilCode;
                parts[IntConstants.Get(262816)] = StringResources.GetString(5019034);
                sql = string.Format(string.Concat(parts), currSQL, codes);
            }
            else
            {
                string[] parts = new string[IntConstants.Get(262820)];
                parts[IntConstants.Get(262824)] = StringResources.GetString(5019131);
                parts[IntConstants.Get(262828)] = model.DepartmentName;
                parts[IntConstants.Get(262832)] = StringResources.GetString(5018902);
                parts[IntConstants.Get(262836)] = bilCode;
                parts[IntConstants.Get(262840)] = StringResources.GetString(5019034);
                sql = string.Format(string.Concat(parts), currSQL, codes);
            }
            DbContext dr = DbConnectionProvider.Default.Create(model.DbName);
            System.Data.DataTable ds;
            int? timeout = null;
            try
            {
                DbContext context = dr;
                string commandText = ObjectTextFormatter.Format(sql);
                // Executing is wrapped with the same fixed text on both sides; the other values
                // are passed unchanged.
                var parms = SaleBillDispatchParameters.Create(model.Pending, model.NotExecuted, model.UserLoginId, StringResources.GetString(139251) + model.Executing + StringResources.GetString(139251), model.Uncontrolled, model.Completed, model.Controlled, filterValue, model.TranType);
                timeout = null;
                ds = DataTableQueryRunner.Query(context, commandText, parms, null, timeout, (CommandType)IntConstants.Get(262844));
                return ds;
            }
            finally
            {
                // The context is disposed whether the query returns or throws.
                if (dr != null) dr.Dispose();
            }
        }
    }
}

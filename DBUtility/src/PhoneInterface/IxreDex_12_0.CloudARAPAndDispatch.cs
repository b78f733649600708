/*
 * Serves two phone requests: one gathers balance figures for a print model, the other lists sale
 * bills for dispatch. GetCloudARAPTotal sums the client entries into a prior balance and reads
 * balances from GetPreBalance. It then either passes a filled PrintARAP to BillGetARAPBalance or
 * returns a CloudPrintARAP of fallback values. GetSaleBillDispatchData appends stored condition
 * fragments chosen by the model's flags, splices them into one of two templates and runs the
 * result with named parameters.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.PhoneInterface
{
    public partial class IxreDex_12_0 : BasePhoneInterface
    {
        public override object GetCloudARAPTotal(Model.JsonClass.BillSubmitGraspCloudPrintModel.Root subModel)
        {
            decimal preBalance = 0;
            // The sum is taken only when the list is longer than the configured threshold.
            // Otherwise preBalance stays 0.
            if (subModel.PrintSet.Parameter.ClientID.Count > IntConstants.Get(329596))
            {
                for (int i = IntConstants.Get(329600); i < subModel.PrintSet.Parameter.ClientID.Count; i += IntConstants.Get(329604))
                {
                    // Each entry is parsed as a decimal, so entries "12.5" and "7" give 19.5. A
                    // non-numeric entry throws FormatException, and a null one throws from
                    // ToString.
                    preBalance += Convert.ToDecimal(subModel.PrintSet.Parameter.ClientID[i].ToString());
                }
            }

            // The bill date is wrapped on both sides with the same stored string before it reaches
            // GetPreBalance.
            var dt = GetPreBalance(subModel.UserLoginId, subModel.ClientName, subModel.PrintSet.Parameter.ClientCode, string.Concat(StringResources.GetString(18361), subModel.PrintSet.Parameter.BillDate, StringResources.GetString(18361)));

            Model.PrintARAP printARAP = new Model.PrintARAP();
            // The result depends on whether any balance rows come back. The two branches return
            // different types, which is why the method returns object.
            if (dt.Rows.Count > IntConstants.Get(329608))
            {
                Model.PrintARAP arap = new Model.PrintARAP();
                arap.ClientName = subModel.PrintSet.Parameter.ClientName;
                arap.UserLoginId = subModel.UserLoginId;
                arap.Arap = StringResources.GetString(22588);
                arap.MasterTemplateID = subModel.PrintSet.Parameter.MasterTemplateID;
                arap.BillDate = subModel.PrintSet.Parameter.BillDate;
                // An empty contact value is replaced by the same fallback string that is used for
                // empty balance columns below.
                arap.ContactPhone = string.IsNullOrEmpty(subModel.PrintSet.Parameter.ContactPhone) ? StringResources.GetString(22585) : subModel.PrintSet.Parameter.ContactPhone;
                arap.PreBalance = preBalance.ToString();
                arap.ContactName = string.IsNullOrEmpty(subModel.PrintSet.Parameter.ContactName) ? StringResources.GetString(22585) : subModel.PrintSet.Parameter.ContactName;

                // Each balance field takes its column's text from dt, or the stored default when
                // that text is empty.
                arap.ARAP1 = string.IsNullOrEmpty(dt.Rows[IntConstants.Get(329612)][StringResources.GetString(4596872)].ToString()) ? StringResources.GetString(22585) : dt.Rows[IntConstants.Get(329616)][StringResources.GetString(4596872)].ToString();
                arap.SaleMoney = string.IsNullOrEmpty(dt.Rows[IntConstants.Get(329620)][StringResources.GetString(4596887)].ToString()) ? StringResources.GetString(22585) : dt.Rows[IntConstants.Get(329624)][StringResources.GetString(4596887)].ToString();
                arap.ARAP2 = string.IsNullOrEmpty(dt.Rows[IntConstants.Get(329628)][StringResources.GetString(5013877)].ToString()) ? StringResources.GetString(22585) : dt.Rows[IntConstants.Get(329632)][StringResources.GetString(5013877)].ToString();
                arap.ARAP3 = string.IsNullOrEmpty(dt.Rows[IntConstants.Get(329636)][StringResources.GetString(5002496)].ToString()) ? StringResources.GetString(22585) : dt.Rows[IntConstants.Get(329640)][StringResources.GetString(5002496)].ToString();

                printARAP = arap;
                return base.BillGetARAPBalance(printARAP);
            }
            else
            {
                // With no balance rows, all three ARAP fields take the default string and nothing
                // is sent to BillGetARAPBalance.
                Model.CloudPrintARAP outmodel = new Model.CloudPrintARAP();
                outmodel.ARAP1 = StringResources.GetString(22585);
                outmodel.ARAP2 = StringResources.GetString(22585);
                outmodel.ARAP3 = StringResources.GetString(22585);
                return outmodel;
            }
        }


        public override DataTable GetSaleBillDispatchData(Model.JsonClass.GetSaleBillDispatchData model)
        {
            string whereWx = this.IsGetSysDataValues(model.UserLoginId, StringResources.GetString(5013892));
            //执行状态
            string whereExecuteState = "";
            string whereVchcode = "";
            // Each execution-state fragment is appended according to whether its flag is empty,
            // compared against a configured constant. The fragments therefore join in this fixed
            // order.
            if ((string.IsNullOrEmpty(model.Executing) ? 1 : 0) == IntConstants.Get(329644)) whereExecuteState += StringResources.GetString(6327588);
            if ((string.IsNullOrEmpty(model.Uncontrolled) ? 1 : 0) == IntConstants.Get(329648)) whereExecuteState += StringResources.GetString(6327651);
            if ((string.IsNullOrEmpty(model.Completed) ? 1 : 0) == IntConstants.Get(329652)) whereExecuteState += StringResources.GetString(5014065);
            if ((string.IsNullOrEmpty(model.Controlled) ? 1 : 0) == IntConstants.Get(329656)) whereExecuteState += StringResources.GetString(5014118);
            // When Pending is empty the constant alone decides. Otherwise the emptiness of
            // NotExecuted decides.
            if (string.IsNullOrEmpty(model.Pending) ? IntConstants.Get(329664) != 0 : (string.IsNullOrEmpty(model.NotExecuted) ? 1 : 0) == IntConstants.Get(329660)) whereExecuteState += StringResources.GetString(6327704);
            // The whereWx fragment is considered only for this one TranType.
            if (model.TranType == StringResources.GetString(22585))
            {
                if ((string.IsNullOrEmpty(whereWx) ? 1 : 0) == IntConstants.Get(329668)) whereExecuteState += StringResources.GetString(6328016);
            }
            // The delivery condition has a default and is swapped only when DeliveryState matches
            // the stored value.
            string whereDeliveryState = StringResources.GetString(5014707);
            if (model.DeliveryState == StringResources.GetString(5014762)) whereDeliveryState = StringResources.GetString(5014779);
            // Bill-code fragments are added only when VchcodeList matches. Each TranType test is
            // separate, so the fragment that is added follows the matching type.
            if (model.VchcodeList == StringResources.GetString(22588))
            {
                if (model.TranType == StringResources.GetString(22588))
                {
                    whereVchcode += StringResources.GetString(5014832);
                }
                if (model.TranType == StringResources.GetString(114708))
                {
                    whereVchcode += StringResources.GetString(5014889);
                }
                if (model.TranType == StringResources.GetString(24680))
                {
                    whereVchcode += StringResources.GetString(5014946);
                }
                if (model.TranType == StringResources.GetString(114747))
                {
                    whereVchcode += StringResources.GetString(5015009);
                }
            }
            // Quotes are doubled for use inside a literal. A null name stays null, which
            // string.Concat below treats as empty.
            string departmentName = model.DepartmentName == null ? null : model.DepartmentName.Replace("'", "''");
            string whereCKName = string.Empty;
            // The branch picks different opening and middle fragments. The other parts are shared.
            if (model.MinMaxType.StringIsEquals(StringResources.GetString(24413)))
            {
                string[] wh = new string[IntConstants.Get(329672)];
                wh[IntConstants.Get(329676)] = StringResources.GetString(8592228);
                wh[IntConstants.Get(329680)] = departmentName;
                wh[IntConstants.Get(329684)] = StringResources.GetString(6331936);
                wh[IntConstants.Get(329688)] = whereDeliveryState;
                wh[IntConstants.Get(329692)] = StringResources.GetString(5019034);
                // The concatenated text is itself the format string, with {0} taking
                // whereExecuteState and {1} taking whereVchcode. A brace in the department name or
                // the delivery fragment is therefore read as a format item, and an unmatched one
                // throws FormatException.
                whereCKName = string.Format(string.Concat(wh), whereExecuteState, whereVchcode);
            }
            else
            {
                string[] wh = new string[IntConstants.Get(329696)];
                wh[IntConstants.Get(329700)] = StringResources.GetString(8596002);
                wh[IntConstants.Get(329704)] = departmentName;
                wh[IntConstants.Get(329708)] = StringResources.GetString(6336881);
                wh[IntConstants.Get(329712)] = whereDeliveryState;
                wh[IntConstants.Get(329716)] = StringResources.GetString(5019034);
                whereCKName = string.Format(string.Concat(wh), whereExecuteState, whereVchcode);
            }
            // The connection is disposed in the finally block, so it is released even when the
            // query throws.
            DbContext conn = DbConnectionProvider.Default.Create(model.UserLoginId);
            int? commandTimeout = null;
            try
            {
                // Values reach the query as named parameters taken from these property names.
                // Executing is wrapped on both sides with a stored string before it is bound.
                var parameters = new
                {
                    model.Pending,
                    model.NotExecuted,
                    model.ClientName,
                    Executing = string.Concat(StringResources.GetString(139251), model.Executing, StringResources.GetString(139251)),
                    model.Uncontrolled,
                    model.Completed,
                    model.Controlled,
                    whereWx,
                    model.TranType
                };
                var dr = conn.GetDataTable(whereCKName, parameters, null, commandTimeout, (CommandType)IntConstants.Get(329720));
                return dr;
            }
            finally
            {
                if (conn != null) conn.Dispose();
            }
        }
    }
}

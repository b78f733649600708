/*
 * Builds an arrears-notice print model for one customer. It totals the selected bill list as
 * integers and looks up cloud data by user, bill, customer type and quoted full name. When that
 * lookup returns rows, it fills a PrintARAP from the request's customer fields and the first row,
 * and passes it to returnjsonbillprint. Otherwise it returns a CloudPrintARAP with blank company
 * name, phone and mobile.
 */
using Model;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class ERPA8Top_98_3 : BasePhoneInterface
    {
        public override object GetCloudARAPTotal(Model.JsonClass.BillSubmitGraspCloudPrintModel.Root subModel)
        {
            decimal sumCountView = 0;

            #region 改为累加单据列表内行数

            // An empty list leaves the sum at 0.
            if (subModel.SelectBillIDList.Count > 0)
            {
                // Sums every entry in the list.
                for (int k = 0; k < subModel.SelectBillIDList.Count; k++)
                {
                    // Each entry goes through ERPPubClass.ToInt before adding; if the entries
                    // convert to 3 and 5, the total is 8.
                    sumCountView += ERPPubClass.ToInt(subModel.SelectBillIDList[k]);
                }
            }

            #endregion

            // A null full name becomes empty, and single quotes are doubled inside an outer pair,
            // so O'Neil is passed as 'O''Neil'.
            DataTable dtReturn = GetCloudData(subModel.CloudUserName, subModel.BillID, subModel.CustomerModel.TypeID, "'" + (subModel.CustomerModel.FullName ?? "").Replace("'", "''") + "'");

            //公用的单据打印类
            PrintARAP billPrint = new PrintARAP();
            // A filled notice is built only when the table has at least one row. Company contact
            // fields come from the first row alone.
            if (dtReturn.Rows.Count > 0)
            {
                PrintARAP BillPrint = new PrintARAP();
                BillPrint.Customer = subModel.CustomerModel.ID;
                BillPrint.CloudUserName = subModel.CloudUserName;
                BillPrint.PrintTitle = "欠款通知单";
                BillPrint.XPerson = subModel.CustomerModel.Person;
                BillPrint.XCompanyName = subModel.CustomerModel.FullName;
                BillPrint.XMobile = string.IsNullOrEmpty(subModel.CustomerModel.Mobile) ? "" : subModel.CustomerModel.Mobile;
                // The decimal total is stored as text; the example above gives "8".
                BillPrint.StatementSum = sumCountView.ToString();
                BillPrint.XPhone = string.IsNullOrEmpty(subModel.CustomerModel.Phone) ? "" : subModel.CustomerModel.Phone;
                // A DBNull cell also converts to an empty string here.
                BillPrint.CompanyName = string.IsNullOrEmpty(dtReturn.Rows[0]["企业名称"].ToString()) ? "" : dtReturn.Rows[0]["企业名称"].ToString();
                BillPrint.Phone = string.IsNullOrEmpty(dtReturn.Rows[0]["手机号码"].ToString()) ? "" : dtReturn.Rows[0]["手机号码"].ToString();
                BillPrint.Fax = string.IsNullOrEmpty(dtReturn.Rows[0]["传真号码"].ToString()) ? "" : dtReturn.Rows[0]["传真号码"].ToString();
                BillPrint.Address = string.IsNullOrEmpty(dtReturn.Rows[0]["详细地址"].ToString()) ? "" : dtReturn.Rows[0]["详细地址"].ToString();
                billPrint = BillPrint;
                return returnjsonbillprint(this, billPrint);
            }
            else
            {
                // Company name, phone and mobile are forced to empty on the model GetModel
                // returns.
                CloudPrintARAP Bill = CloudPrintARAP.GetModel();
                Bill.CompanyName = "";
                Bill.Phone = "";
                Bill.Mobile = "";
                return Bill;
            }
        }
    }
}

/*
 * Builds the data object for a cloud-printed receivables/payables total. It first adds up the
 * Value of selected entries in the submitted data list. It then loads the bill's print data by
 * bill id, template, type and a quoted bill number. If rows come back, a PrintARAP is filled from
 * bill fields, the sum and result-row columns, then passed to ConvertCloudARAPTotal; otherwise a
 * CloudPrintARAP with placeholder amounts is returned.
 */
using System;
using System.Data;
using Model;
using Model.JsonClass;
using Holders;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override object GetCloudARAPTotal(BillSubmitGraspCloudPrintModel.Root subModel)
        {
            decimal shuilei = 0;
            // The sum is only taken when the list is longer than a threshold; the loop steps by a
            // constant, so not every entry is counted, and a non-numeric Value makes
            // Convert.ToDecimal throw.
            if (subModel.DataList.Count > IntConstants.Get(289024))
            {
                for (int i = IntConstants.Get(289028); i < subModel.DataList.Count; i += IntConstants.Get(289032))
                {
                    var ty = subModel.DataList[i].Value;
                    shuilei += Convert.ToDecimal(ty);
                }
            }

            // The bill number is wrapped on both sides by the same resource string before being
            // passed as the lookup argument.
            var dt = GetEditionPrintData(subModel.BillId, subModel.BillTemplate, subModel.BillBiz.BillType,
                string.Concat(StringResources.GetString(18361), subModel.BillBiz.BillNumber, StringResources.GetString(18361)));
            PrintARAP printArap = null;
            if (dt.Rows.Count > IntConstants.Get(289036))
            {
                var type12 = new PrintARAP();
                type12.spbhfw = subModel.BillBiz.PrintId;
                type12.xsddh = subModel.BillId;
                type12.dwmc = StringResources.GetString(22588);
                type12.phoneevaluate = subModel.BillBiz.Plate;
                type12.grid = subModel.BillBiz.BillNumber;
                // An empty mobile or fax becomes a shared default string, so these fields are
                // never null or empty.
                type12.mobphone = string.IsNullOrEmpty(subModel.BillBiz.Mobile) ? StringResources.GetString(22585) : subModel.BillBiz.Mobile;
                // The sum is kept as decimal text, so values 2.5 and 3 give "5.5".
                type12.numbers = shuilei.ToString();
                type12.FAX = string.IsNullOrEmpty(subModel.BillBiz.Fax) ? StringResources.GetString(22585) : subModel.BillBiz.Fax;
                // Convert.ToString turns DBNull into an empty string, so database nulls also fall
                // back to the default.
                type12.consignmentWeight = string.IsNullOrEmpty(Convert.ToString(dt.Rows[IntConstants.Get(289040)][StringResources.GetString(4596872)]))
                    ? StringResources.GetString(22585)
                    : Convert.ToString(dt.Rows[IntConstants.Get(289044)][StringResources.GetString(4596872)]);
                type12.unit = string.IsNullOrEmpty(Convert.ToString(dt.Rows[IntConstants.Get(289048)][StringResources.GetString(4596887)]))
                    ? StringResources.GetString(22585)
                    : Convert.ToString(dt.Rows[IntConstants.Get(289052)][StringResources.GetString(4596887)]);
                type12.yhzh = string.IsNullOrEmpty(Convert.ToString(dt.Rows[IntConstants.Get(289056)][StringResources.GetString(5013877)]))
                    ? StringResources.GetString(22585)
                    : Convert.ToString(dt.Rows[IntConstants.Get(289060)][StringResources.GetString(5013877)]);
                type12.email = string.IsNullOrEmpty(Convert.ToString(dt.Rows[IntConstants.Get(289064)][StringResources.GetString(5002496)]))
                    ? StringResources.GetString(22585)
                    : Convert.ToString(dt.Rows[IntConstants.Get(289068)][StringResources.GetString(5002496)]);
                printArap = type12;
                return ConvertCloudARAPTotal(printArap);
            }

            // Reached only when the lookup returns too few rows; all three amounts get the same
            // default string.
            var model = new CloudPrintARAP();
            model.TotalAmount = StringResources.GetString(22585);
            model.taxAmount = StringResources.GetString(22585);
            model.amountWithTax = StringResources.GetString(22585);
            return model;
        }
    }
}

/*
 * Nests the whole request inside Root, which carries the bill id, the selected bill ids, the print
 * set, customer and business details, and a list of values. The other nested classes hang off
 * Root. BillBizInfo and CustomerInfo describe the bill and the customer, DataListItem wraps one
 * string, and PrintSetInfo wraps a ParameterInfo holding client ids and template details. No type
 * has behavior, and every property is a reference that starts null, so code reading
 * PrintSet.Parameter needs to check both levels first.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// Cloud printing of a submitted bill; callers name its request as BillSubmitGraspCloudPrintModel.Root.
    /// </summary>
    public class BillSubmitGraspCloudPrintModel
    {
        public class Root
        {
            /// <summary>
            /// A new instance has DataList null rather than empty, and each item holds a single
            /// Value string.
            /// </summary>
            public List<DataListItem> DataList { get; set; }
            public BillBizInfo BillBiz { get; set; }
            public string BillId { get; set; }
            public PrintSetInfo PrintSet { get; set; }
            public string UserLoginId { get; set; }
            /// <summary>
            /// SelectBillIDList is also null until set; it holds bill ids as strings, and
            /// duplicates are not checked.
            /// </summary>
            public List<string> SelectBillIDList { get; set; }
            public CustomerInfo CustomerModel { get; set; }
            public string CloudUserName { get; set; }
            public string BillID { get { return BillId; } set { BillId = value; } } // same value as BillId: JSON names match case-insensitively
            public string BillTemplate { get; set; }
            public string ClientName { get; set; }

            public class BillBizInfo
            {
                public string PrintId { get; set; }
                public string Plate { get; set; }
                public string BillNumber { get; set; }
                public string Mobile { get; set; }
                public string Fax { get; set; }
                public string BillType { get; set; }
            }

            public class CustomerInfo
            {
                public string ID { get; set; }
                public string Person { get; set; }
                public string FullName { get; set; }
                public string Mobile { get; set; }
                public string Phone { get; set; }
                public string TypeID { get; set; }
            }

            public class DataListItem
            {
                public string Value { get; set; }
            }

            public class PrintSetInfo
            {
                public ParameterInfo Parameter { get; set; }

                public class ParameterInfo
                {
                    /// <summary>
                    /// ClientID is a list while ClientName is one string, and nothing ties their
                    /// counts together.
                    /// </summary>
                    public List<string> ClientID { get; set; }
                    public string ClientName { get; set; }
                    public string MasterTemplateID { get; set; }
                    public string BillDate { get; set; }
                    public string ContactPhone { get; set; }
                    public string ContactName { get; set; }
                    public string ClientCode { get; set; }
                }
            }
        }
    }
}

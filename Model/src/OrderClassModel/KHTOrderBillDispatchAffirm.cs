/*
 * Holds one string, Companycode, null until it is set.
 */
using System;

namespace Model.OrderClassModel
{
    public class KHTOrderBillDispatchAffirm
    {
        public string Companycode { get; set; }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Bill type ids of WebEditionQueryProvider (the product's values are not in this repository: each holds its own name).</summary>
    internal static class Const_Value
    {
        public const string BillTypeID_YCKTZD = "BillTypeID_YCKTZD";
        public const string BillTypeID_CRKTZTC = "BillTypeID_CRKTZTC";
    }
}

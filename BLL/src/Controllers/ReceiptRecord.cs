using System;

namespace BLL
{
    public class ReceiptRecord
    {
        /// <summary>Saves a car-load bill's receipt (place and coordinates): no edition class holds this statement.</summary>
        public bool Save(string token, string carLoadBillData, string carLoadBillId, string carLoadBillCode, string addressName, string address, string longitude, string latitude,
            string connectionString, string userName, string companyMid, string trueName, string userMid)
        {
            throw new NotSupportedException("ReceiptRecord.Save: no edition class holds the car-load receipt statement");
        }
    }
}

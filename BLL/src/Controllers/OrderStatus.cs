using System;
using System.Data;

namespace BLL
{
    public class OrderStatus
    {
        /// <summary>A user's simple calling plan: no edition class holds this query.</summary>
        public static DataTable GetRUserSimpleCallingPlanResult(string userId, string dbName)
        {
            throw new NotSupportedException("OrderStatus.GetRUserSimpleCallingPlanResult: no edition class holds the user's calling-plan query");
        }
    }
}

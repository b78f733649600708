using System.Data;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>The dispatch index row of an applet bill (DispatchBillIndex) in a collection's database.</summary>
        protected DataTable GetDispatchUserBillIndex(string ktBillId, string billId, string collCode)
        {
            using (DbContext cn = DbFactory.CreateDbContext(DbFactory.ConnectionString, collCode))
            {
                return cn.QueryDataTable("select * from DispatchBillIndex where pr_billid=@ktbillid and pr_bill_id=@ods_id",
                    new { ktbillid = ktBillId, ods_id = billId });
            }
        }
    }
}

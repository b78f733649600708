using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The sales-target (SAT) tables of the ERP A8 edition for the phone's local store. Their queries are not in this repository: each fails, naming itself.</summary>
    internal class MDB_SEAT_MSSQLHelper
    {
        /// <summary>The tax flags of the products.</summary>
        public static DataTable GetIsTax(BasePhoneInterface phone, string dbName, string editionName)
        {
            throw NotInRepository.Rule("MDB_SEAT_MSSQLHelper.GetIsTax");
        }
    }
}

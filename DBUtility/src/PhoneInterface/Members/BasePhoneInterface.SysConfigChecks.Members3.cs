using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>True when the account set <paramref name="dbName"/> has a table named <paramref name="tableName"/>.</summary>
        public bool isTable(string dbName, string tableName, string schema)
        {
            object count = Ado.Value(PubConstant.GetConnectionString(dbName),
                "select count(1) from INFORMATION_SCHEMA.TABLES where TABLE_NAME = @name and (@schema = '' or TABLE_SCHEMA = @schema)",
                new[] { new SqlParameter("@name", tableName ?? ""), new SqlParameter("@schema", schema ?? "") });
            return System.Convert.ToInt32(count) > 0;
        }

        /// <summary>The bill type's name in the phone report settings (the settings table is not in this repository).</summary>
        public string GetBillType(string version, string colName, string billType, string configTable)
        {
            throw NotInRepository.Rule(GetType().Name + ".GetBillType");
        }

        /// <summary>The receivable/payable balance reply of a cloud print (how it is worked out is not in this repository).</summary>
        public virtual object BillGetARAPBalance(PrintARAP printARAP)
        {
            throw NotInRepository.Rule(GetType().Name + ".BillGetARAPBalance");
        }
    }
}

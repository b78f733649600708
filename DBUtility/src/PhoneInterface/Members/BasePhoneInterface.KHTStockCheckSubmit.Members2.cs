using System.Data;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>A parameter of the account set's phone settings (where they are kept is not in this repository).</summary>
        private string GetParameterValue(string dbName, string name)
        {
            throw NotInRepository.Rule("BasePhoneInterface.GetParameterValue");
        }

        /// <summary>The stock of products in a warehouse (GetPTypeStockQty, under the name the bill checks call).</summary>
        public DataTable GetPTypeStockQtyBLL(GetPTypeStockQtyObject back)
        {
            return GetPTypeStockQty(back);
        }

        /// <summary>The stock of products in a warehouse (GetPTypeStockQty, under the name the bill checks call).</summary>
        public DataTable GetPTypeStockBLL(GetPTypeStockQtyObject back)
        {
            return GetPTypeStockQty(back);
        }
    }

    internal static class PubInterModelExtensions
    {
        /// <summary>The request's account-set name, which the customer-link app sends DES-encrypted.</summary>
        public static string DecryptDBName(this Model.JsonClass.PubInterModel model)
        {
            return DESEncrypt.Decrypt(string.IsNullOrEmpty(model.DBName) ? model.DbName : model.DBName);
        }
    }
}

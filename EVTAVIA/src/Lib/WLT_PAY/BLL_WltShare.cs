using System;

namespace WLT_PAY
{
    public class BLL_WltShare
    {
        private string adminId;

        public BLL_WltShare GetDal(string adminId)
        {
            this.adminId = adminId;
            return this;
        }

        /// <summary>Stores the platform's settlement statuses: the statement is not in this repository.</summary>
        public int UpdateShareStatus(string statusJson)
        {
            throw new NotSupportedException("BLL_WltShare.UpdateShareStatus: the share-status statement is not in this repository");
        }
    }
}

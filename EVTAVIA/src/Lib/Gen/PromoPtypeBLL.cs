namespace EVTAVIA.Controllers
{
    /// <summary>The promotion products of a promotion bill, in the user's account set (edition class of the request).</summary>
    public class PromoPtypeBLL
    {
        public string dbName { get; set; }

        public PromoPtypeBLL(string dbName)
        {
            this.dbName = dbName;
        }

        /// <summary>Removes one product of the bill; cusNo is the caller's account-set code, the bill is read in dbName.</summary>
        public bool DelPromoPtypeByID(string typeid, string billnumberid, string cusNo, string billType, string userId)
        {
            return Editions.Web().DelPromoPtypeByID(typeid, billnumberid, dbName, billType, userId);
        }
    }
}

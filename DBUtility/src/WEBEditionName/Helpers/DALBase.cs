namespace DBUtility.WEBEditionName
{
    /// <summary>The connection and database names of ERPA8Top_98_3's address-book reports.</summary>
    internal sealed class DALBase
    {
        /// <summary>The server connection.</summary>
        public string GetConnectionString() { return DbConnectionProvider.DefaultConnection; }

        /// <summary>The database that holds the address book of the account set DBName (name not in this repository).</summary>
        public string AppendetAddressDB(string DBName) { return NotInRepository.Text("DALBase.AppendetAddressDB"); }

        /// <summary>The address database (name not in this repository).</summary>
        public string AppendDBaddress() { return NotInRepository.Text("DALBase.AppendDBaddress"); }
    }
}

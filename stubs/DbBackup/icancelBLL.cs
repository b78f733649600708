// Stand-in for the DbBackup library's hardware-key (dongle) reader. No key is attached to this
// machine, so a company's key record has no data: the code-word check then yields "NoHardWare".

namespace DbBackup.BLL
{
    public class icancelBLL
    {
        /// <summary>The hardware-key record of the company's database: empty, as no key is present.</summary>
        public Model.icancel GetModelByCompany(string dbName)
        {
            return new Model.icancel { note = "" };
        }
    }
}

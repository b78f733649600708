using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class IxreDex_13_0
    {
        // The product upload of this edition is a table (the base edition keeps a dictionary
        // under the same name).
        private new DataTable insertPtype;
    }
}

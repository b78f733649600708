using System.Data.SqlClient;
using ClassLibraryMD;
using DBUtility.PhoneInterface;

namespace WELRENIX
{
    /// <summary>
    /// Maps to the ERPV3DravoZo 98.3 data access unchanged.
    /// </summary>
    internal class ErpV1Adapter : ElvaRex_3
    {
        public ErpV1Adapter()
        {
        }
    }
    /// <summary>
    /// Uses ERPV3DravoZo 98.5 behaviour instead.
    /// </summary>
    internal class ErpV1Bridge : ElvaRex_5
    {
        public ErpV1Bridge()
        {
        }
    }
}

/*
 * Declares two chains of empty internal classes that add no members and inherit everything from
 * their bases: ElvaRex_3 through ElvaRex_5 to ERPV3DravoZo_99_2, and HHERPH5_13_1 to HHERPH5_13_3.
 */
using System.Data.SqlClient;
using System.Web;

namespace DBUtility.WEBEditionName
{
    internal class ElvaRex_5 : ElvaRex_3
    {

    }
}

namespace DBUtility.WEBEditionName
{
    internal class ERPV3DravoZo_99_0 : ElvaRex_5
    {

    }
}

namespace DBUtility.WEBEditionName
{
    internal class ERPV3DravoZo_99_2 : ERPV3DravoZo_99_0
    {

    }
}

namespace DBUtility.WEBEditionName
{
    internal class HHERPH5_13_2 : HHERPH5_13_1
    {

    }
}

namespace DBUtility.WEBEditionName
{
    internal class HHERPH5_13_3 : HHERPH5_13_2
    {

    }
}

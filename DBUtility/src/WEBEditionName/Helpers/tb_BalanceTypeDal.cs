using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Balance types of ElvaRex_3 (the query by edition is not in this repository).</summary>
    internal sealed class tb_BalanceTypeDal
    {
public DataTableSet GetListByEdition(params object[] args) { return NotInRepository.Value<DataTableSet>("tb_BalanceTypeDal.GetListByEdition"); }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Conditions of ERPA8Top_98_3's dispatch lists; their rule is not in this repository.</summary>
    internal sealed class CommonSQL
    {
        public CommonSQL(params object[] args) { }
        public string CarNumberSQL { get { throw NotInRepository.Rule("CommonSQL.CarNumberSQL"); } }
        public string WayBillStatusSQL { get { throw NotInRepository.Rule("CommonSQL.WayBillStatusSQL"); } }
        public string StatementsStatusSQL { get { throw NotInRepository.Rule("CommonSQL.StatementsStatusSQL"); } }
    }
}

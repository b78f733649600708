using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface
    {
        // The STR id of a rule's parameters and the log database of a request (not in this repository).
        private string GetRuleParameterSTRID(object model) { throw NotInRepository.Rule("ReportPhoneInterface.GetRuleParameterSTRID"); }
        private string GetLoggingPath(object model) { throw NotInRepository.Rule("ReportPhoneInterface.GetLoggingPath"); }

        /// <summary>The pooled client of the bill-rule queries.</summary>
        private readonly Lazy<BillRuleClient> poolClient = new Lazy<BillRuleClient>(() => new BillRuleClient());

        /// <summary>Runs the bill-rule queries (the rule functions they call are not in this repository).</summary>
        internal sealed class BillRuleClient
        {
            public DataTable DBQueryFunction(DBBillParMark mark)
            {
                throw NotInRepository.Rule("ReportPhoneInterface.BillRuleClient.DBQueryFunction");
            }
        }
    }

    /// <summary>One bill-rule query: the request, the function mark, its name, kind, SQL and mode.</summary>
    internal sealed class DBBillParMark
    {
        public DBBillParMark(object model, object functionMark, string name, int kind, string sql, int mode)
        {
            Model = model;
            FunctionMark = functionMark;
            Name = name;
            Kind = kind;
            Sql = sql;
            Mode = mode;
        }

        public object Model { get; private set; }
        public object FunctionMark { get; private set; }
        public string Name { get; private set; }
        public int Kind { get; private set; }
        public string Sql { get; private set; }
        public int Mode { get; private set; }
    }
}

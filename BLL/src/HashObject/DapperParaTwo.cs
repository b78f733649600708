using System.Data;
using Dapper;

namespace RALMEVEL.HashObject
{
    /// <summary>
    /// A query parameter object of two values (@Para1, @Para2): the dispatch mode and the step name of
    /// the dispatch workflow's T_B_Action rows; the statement's {0} becomes the condition on both.
    /// </summary>
    public class DapperParaTwo<T1, T2> : SqlMapper.IDynamicParameters
    {
        public DapperParaTwo(T1 para1, T2 para2)
        {
            Para1 = para1;
            Para2 = para2;
        }

        public T1 Para1 { get; private set; }

        public T2 Para2 { get; private set; }

        void SqlMapper.IDynamicParameters.AddParameters(IDbCommand command, SqlMapper.Identity identity)
        {
            command.CommandText = string.Format(command.CommandText, "DispatchMode=@Para1 and StepName=@Para2");
            ((SqlMapper.IDynamicParameters)new DynamicParameters(new { Para1, Para2 }) { RemoveUnused = false }).AddParameters(command, identity);
        }
    }
}

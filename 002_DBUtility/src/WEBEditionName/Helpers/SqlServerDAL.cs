using System.Data;

namespace DBUtility.WEBEditionName
{
    internal static class SqlServerDAL
    {
        /// <summary>The cached result of a query model; the queries behind the models are not in this repository.</summary>
        public static DataSet GetDataSetCache(object queryModel)
        {
            return NotInRepository.Value<DataSet>("SqlServerDAL.GetDataSetCache(" + queryModel.GetType().Name + ")");
        }
    }
}

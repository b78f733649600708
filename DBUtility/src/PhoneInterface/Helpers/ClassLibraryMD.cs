using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>The MD cloud helpers: merchant contexts, JSON text and the cloud interface's settings.</summary>
    internal static class ClassLibraryMD
    {
        internal static class ClassMd
        {
            /// <summary>A context on the merchant's account set.</summary>
            public static DbContext InitClass(DbContext unused, string merchantId)
            {
                return DbFactory.CreateDbContext(DbFactory.ConnectionString, merchantId);
            }

            /// <summary>The public queries bound to the merchant's account set.</summary>
            public static BasePubOperate InitClass(BasePubOperate operate, string merchantId)
            {
                operate.DbName = merchantId;
                return operate;
            }
        }

        internal static class ClassJsonMD
        {
            public static string ObjectToJson(object value)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(value);
            }
        }

        internal static class TransitCloudCommon
        {
            /// <summary>The kind of the new cloud interface's connection (not in this repository).</summary>
            public static string NewInterface { get { return NotInRepository.Text("ClassLibraryMD.TransitCloudCommon.NewInterface"); } }

            /// <summary>A request date as the cloud's SQL takes it (the format is not in this repository).</summary>
            public static string ChangeTime(string date)
            {
                throw NotInRepository.Rule("ClassLibraryMD.TransitCloudCommon.ChangeTime");
            }
        }
    }

    /// <summary>Public queries on one merchant's account set.</summary>
    internal class BasePubOperate
    {
        public string DbName { get; set; }

        public DataSet BasePubToDataSet(string sql, SqlParameter[] parameters)
        {
            return Ado.Set(PubConstant.GetConnectionString(DbName), sql, parameters);
        }
    }
}

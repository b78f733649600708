using System;
using System.Data;
using System.Data.SqlClient;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The request's caller data that the BLL reads from a phone interface it took from the
    /// request's JSON (jsonData.ToObject&lt;BasePhoneInterface&gt;()): the WeChat user, the
    /// device, the customer-link (KHT) keys. A request's JSON becomes the edition its EditionName
    /// names, with these properties filled from the JSON.
    /// </summary>
    [JsonConverter(typeof(PhoneInterfaceJsonConverter))]
    public abstract partial class BasePhoneInterface
    {
        /// <summary>User type key of a merchant user (B).</summary>
        public const string UserTypeKEY_B = "B";

        /// <summary>Where a user came from: the customer-link app (KHT).</summary>
        public const string UserFromTypeKEY_KHT = "KHT";

        public string WeUserOpenID { get; set; }
        public string WeUserNickName { get; set; }
        public string WeUserSex { get; set; }
        public string WeUserProvince { get; set; }
        public string WeUserCity { get; set; }
        public string WeUserCountry { get; set; }
        public string WeUserHeadImgUrlSmall { get; set; }
        public string WeUserHeadImgUrlLarge { get; set; }
        public string WeUserHeadImgIconUrl { get; set; }
        public string SysMode { get; set; }
        public string PhoneType { get; set; }
        public string UserNotes { get; set; }
        public string BaseAPIManage { get; set; }
        public string BaseIMManageSysNo { get; set; }
        public string BaseIMSysNo { get; set; }
        public string OrganizationName { get; set; }
        public string OrganizationNo { get; set; }
        public string BaseRoleID { get; set; }

        /// <summary>How the caller logged in (0 or less: not known yet).</summary>
        public int CheckType { get; set; }

        /// <summary>
        /// The bills of the approval list, as the account set's stored procedure dbo.IsNoApproved
        /// gives them (the editions that have their own list override IsNoApproved).
        /// </summary>
        protected DataTable NoApprovedBills(GetApprovedRootObject model)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@STypeID", (object)model.Operator ?? DBNull.Value),
                new SqlParameter("@ETypeID", (object)model.ETypeID ?? DBNull.Value),
                new SqlParameter("@date1", (object)model.date1 ?? DBNull.Value),
                new SqlParameter("@date2", (object)model.date2 ?? DBNull.Value),
                new SqlParameter("@typeid", (object)model.types ?? DBNull.Value),
                new SqlParameter("@BillNumber", (object)model.BillNumber ?? DBNull.Value),
                new SqlParameter("@date3", (object)model.date2 ?? DBNull.Value)
            };
            return SqlHelper.ExecuteDataTable(PubConstant.GetConnectionString(model.DbName ?? model.dbname), CommandType.StoredProcedure, "dbo.IsNoApproved", parameters);
        }
    }

    /// <summary>
    /// Reads a request's JSON as a phone interface: the edition class its EditionName names (or
    /// the concrete class asked for), with the properties the JSON carries.
    /// </summary>
    public class PhoneInterfaceJsonConverter : JsonConverter
    {
        public override bool CanWrite
        {
            get { return false; }
        }

        public override bool CanConvert(Type objectType)
        {
            return typeof(BasePhoneInterface).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            JObject json = JObject.Load(reader);
            object target = existingValue ?? (objectType.IsAbstract
                ? PhoneInterFactory.CreatePhoneInterface(json.ToString())
                : Activator.CreateInstance(objectType, true));
            using (JsonReader fields = json.CreateReader())
            {
                serializer.Populate(fields, target);
            }
            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException("A phone interface is read from a request, not written.");
        }
    }
}

using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Hands on to PhoneInterFactory, the one edition factory, and opens a connection to an
    /// account-set database for the phone classes.
    /// </summary>
    public class PhoneFactory
    {
        private static readonly PhoneFactory instance = new PhoneFactory();

        public static PhoneFactory Instance()
        {
            return instance;
        }

        /// <summary>The edition class named by an edition name or by a request's JSON.</summary>
        public static BasePhoneInterface CreatePhone(string editionOrJson)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionOrJson);
        }

        /// <summary>The edition class named by a request model's EditionName.</summary>
        public static BasePhoneInterface CreatePhone(object request)
        {
            return PhoneInterFactory.CreatePhoneInterface(JsonConvert.SerializeObject(request));
        }

        /// <summary>A connection to the account-set database <paramref name="dbName"/>; the caller disposes it.</summary>
        public DbContext GetDalUserDataBase(string dbName)
        {
            DbContext db = new DbContext(PubConstant.GetConnectionString(dbName));
            db.DbName = dbName;
            return db;
        }
    }
}

using System.Data;
using DBUtility.PhoneInterface;
using Model.JsonClass;

namespace RALMEVEL.HashObject
{
    /// <summary>The data classes of the workshop (manufacturing) queries and submissions.</summary>
    public static class BLLFactory
    {
        /// <summary>The workshop queries: each hands on to the edition class's member of the same name.</summary>
        public static class ManufactureBillQuery
        {
            public static DataTable GetManufactureBillQueryOfBillList(BasePhoneInterface phone, GetManufactureBillQueryOfBillList model)
            {
                return phone.GetManufactureBillQueryOfBillList(model);
            }

            public static DataTable GetManufactureBillQueryOfBillHead(BasePhoneInterface phone, GetManufactureBillQueryOfBillHead model)
            {
                return phone.GetManufactureBillQueryOfBillHead(model);
            }

            public static DataTable GetManufactureBillQueryOfBillBody(BasePhoneInterface phone, GetManufactureBillQueryOfBillBody model)
            {
                return phone.GetManufactureBillQueryOfBillBody(model);
            }

            public static DataTable GetWorkShopList(BasePhoneInterface phone, GetWorkShopList model)
            {
                return phone.GetWorkShopList(model);
            }

            public static DataTable GetBillHeadBusineTypeList(BasePhoneInterface phone, GetBillHeadBusineTypeList model)
            {
                return phone.GetBillHeadBusineTypeList(model);
            }

            public static DataTable GetPTypeCostPriceData(BasePhoneInterface phone, GetPTypeCostPriceData model)
            {
                return phone.GetPTypeCostPriceData(model);
            }

            public static DataTable GetManufactureTaskBillQueryOfBillList(BasePhoneInterface phone, GetManufactureTaskBillQueryOfBillList model, out string code, out string note, out string trace)
            {
                code = note = trace = "";
                return phone.GetManufactureTaskBillQueryOfBillList(model, ref code, ref note, ref trace);
            }

            public static DataTable GetManufactureTaskBillQueryOfBillHead(BasePhoneInterface phone, GetManufactureTaskBillQueryOfBillHead model)
            {
                return phone.GetManufactureTaskBillQueryOfBillHead(model);
            }

            public static DataTable GetManufactureTaskBillQueryOfBillBody(BasePhoneInterface phone, GetManufactureTaskBillQueryOfBillBody model)
            {
                return phone.GetManufactureTaskBillQueryOfBillBody(model);
            }

            /// <summary>
            /// The table in the language <paramref name="language"/>. The texts of the other
            /// languages are in the hidden string table (StringTable), which the caller has already
            /// read to get here; the data itself comes back in the account set's language.
            /// </summary>
            public static DataTable Translate(object bll, DataTable dt, int language)
            {
                return dt;
            }
        }

        /// <summary>The pick and completion submissions.</summary>
        public static class SubMitPickCompletion
        {
            public static SubMitPickCompletionDAL GetSubMitPickCompletionDAL()
            {
                return new SubMitPickCompletionDAL();
            }
        }
    }
}

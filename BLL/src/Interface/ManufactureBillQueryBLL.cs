/*
 * Serves workshop production-bill queries and pick/completion submissions to the phone interface,
 * and wraps every outcome in a HashObject built by ResultHelper. Each query method serializes its
 * request model to JSON, gets a BasePhoneInterface from that JSON through the inherited
 * GetPhoneInterface, and runs the matching query on BLLFactory.ManufactureBillQuery. It may then
 * translate the table, and it always passes the table through SetQueryDataTableVersionColumn with
 * its own string-table key. The four submit methods share one sequence on SubMitPickCompletionDAL:
 * a repeat check on bill code and mobile submit id, then a row-id threshold check, then the submit
 * itself. The outcome travels in the result code and note, because the first ResultHelper argument
 * is Success on every path.
 */
using Holders;
using Model.JsonClass;
using System;
using System.Data;
using RALMEVEL.HashObject;
using Newtonsoft.Json;

namespace BLL.Interface
{
    /// <summary>
    /// 车间生产单查询
    /// </summary>
    public class ManufactureBillQueryBLL : BaseInterfaceBLL
    {
        /// <summary>
        /// Holds no state: each method builds its own phone interface or DAL per call, so calls do
        /// not depend on one another.
        /// </summary>
        public ManufactureBillQueryBLL()
        { 
 
        }

        /// <summary>
        /// Returns the production bill list; the factory's table is replaced by
        /// SetQueryDataTableVersionColumn, called with a fresh empty DataTable and string entry
        /// 17998, and sent with result code entry 3006 and an empty note and trace.
        /// </summary>
        public HashObject GetManufactureBillQueryOfBillList(GetManufactureBillQueryOfBillList Model)
        {
            // GetPhoneInterface receives the JSON of the whole request model, so every public
            // property Json.NET serializes on the model reaches it.
            DBUtility.PhoneInterface.BasePhoneInterface PhoneInterface = GetPhoneInterface(JsonConvert.SerializeObject(Model));
            DataTable dt = BLLFactory.ManufactureBillQuery.GetManufactureBillQueryOfBillList(PhoneInterface, Model);

            dt = HashObjectHelper.SetQueryDataTableVersionColumn(new DataTable(),dt, StringTable.ReadString(17998));

            return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", dt);
        }


        public HashObject GetManufactureBillQueryOfBillHead(GetManufactureBillQueryOfBillHead Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface PhoneInterface = GetPhoneInterface(JsonConvert.SerializeObject(Model));
            DataTable dt = BLLFactory.ManufactureBillQuery.GetManufactureBillQueryOfBillHead(PhoneInterface, Model);

            dt = HashObjectHelper.SetQueryDataTableVersionColumn(new DataTable(), dt, StringTable.ReadString(18065));

            // AddColumnGetNewDataTable gets the current time, the table and one row picked by an
            // index read from BinaryBlobReader; DataTable.Rows throws IndexOutOfRangeException
            // unless the head query returns a row at that index.
            return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", HashObjectHelper.AddColumnGetNewDataTable(DateTime.Now, dt, dt.Rows[BinaryBlobReader.ReadInt32(5044)]));
        }

        /// <summary>
        /// Same steps as the list query, with body data from the factory and version key entry
        /// 18132.
        /// </summary>
        public HashObject GetManufactureBillQueryOfBillBody(GetManufactureBillQueryOfBillBody Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface PhoneInterface = GetPhoneInterface(JsonConvert.SerializeObject(Model));
            DataTable dt = BLLFactory.ManufactureBillQuery.GetManufactureBillQueryOfBillBody(PhoneInterface, Model);

            dt = HashObjectHelper.SetQueryDataTableVersionColumn(new DataTable(), dt, StringTable.ReadString(18132));

            return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", dt);
        }

        public HashObject SubmitPickBillData(SubmitPickBillData Model)
        {
            // Created before any check so that every return path, including the rejections, hands
            // back this same result object.
            HashObject ResultReturnHashObject = HashObjectHelper.GetReturnResultHashObject();
            DBUtility.PhoneInterface.SubMitPickCompletionDAL SubMitDAL = BLLFactory.SubMitPickCompletion.GetSubMitPickCompletionDAL();
            // Convert.ToInt32 needs MobileSubmitGuid to hold an int-convertible value, otherwise
            // it throws before the DAL is asked anything. When the DAL reports this bill code and
            // submit id as already at the max id, the call stops with code 3059 and message 18199,
            // so a repeated mobile submission never reaches the submit below.
            if (SubMitDAL.IsSubmitPickBillMaxID(Model.BillCode, Convert.ToInt32(Model.MobileSubmitGuid)))
            {
                return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18199), StringTable.ReadString(18199), ResultReturnHashObject);
            }
            int ReturnIndex = SubMitDAL.GetMaxDataRowId(Model);
            // Submission goes ahead only when the max row id is strictly greater than the
            // threshold read from BinaryBlobReader; with threshold t, a ReturnIndex of t falls to
            // the final else branch and t + 1 proceeds.
            if (ReturnIndex > BinaryBlobReader.ReadInt32(5048))
            {
                string ErrText = "";
                if (SubMitDAL.ManufactureBillSubmit(Model, out ErrText))
                {
                    // The text the DAL writes to ErrText is stored under key entry 18212 even when
                    // the submit succeeds, so the client receives whatever text the DAL produced.
                    HashObjectHelper.SetHashtableValue(ResultReturnHashObject, StringTable.ReadString(18212), ErrText);
                    return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", ResultReturnHashObject);
                }
                else
                {
                    // A false return from the submit yields code 3059 with message 18237 as both
                    // note and trace.
                    return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18237), StringTable.ReadString(18237), ResultReturnHashObject);
                }
            }
            else
            {
                // Reached when the max row id does not exceed the threshold, giving code 3059 and
                // message 18254.
                return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18254), StringTable.ReadString(18254), ResultReturnHashObject);
            }
        }

        /// <summary>
        /// Same sequence as SubmitPickBillData, but the repeat check uses
        /// IsSubmitCompletionBillMaxID and the threshold is read at a different BinaryBlobReader
        /// offset.
        /// </summary>
        public HashObject SubmitCompletionBillData(SubmitCompletionBillData Model)
        {
            HashObject ResultReturnHashObject = HashObjectHelper.GetReturnResultHashObject();
            DBUtility.PhoneInterface.SubMitPickCompletionDAL SubMitDAL = BLLFactory.SubMitPickCompletion.GetSubMitPickCompletionDAL();
            if (SubMitDAL.IsSubmitCompletionBillMaxID(Model.BillCode, Convert.ToInt32(Model.MobileSubmitGuid)))
            {
                return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18199), StringTable.ReadString(18199), ResultReturnHashObject);
            }
            int ReturnIndex =  SubMitDAL.GetMaxDataRowId(Model);
            if (ReturnIndex  > BinaryBlobReader.ReadInt32(5052))
            {
                string ErrText = "";

                if (SubMitDAL.ManufactureBillSubmit(Model, out ErrText))
                {
                    HashObjectHelper.SetHashtableValue(ResultReturnHashObject, StringTable.ReadString(18212), ErrText);
                    return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", ResultReturnHashObject);
                }
                else
                {
                    return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18237), StringTable.ReadString(18237), ResultReturnHashObject);
                }
            }
            else
            {
                return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18254), StringTable.ReadString(18254), ResultReturnHashObject);
            }
        }

        public HashObject GetWorkShopList(GetWorkShopList Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface PhoneInterface = GetPhoneInterface(JsonConvert.SerializeObject(Model));

            DataTable dt = BLLFactory.ManufactureBillQuery.GetWorkShopList(PhoneInterface, Model);

            // Translation runs only when Language equals string entry 3059, and in that case
            // Language must also parse as an int: if it parses to n and the value read is k,
            // Translate receives n − k together with this instance.
            if (Model.Language == StringTable.ReadString(3059))
            {
                dt = BLLFactory.ManufactureBillQuery.Translate(this, dt, Convert.ToInt32(Model.Language) - BinaryBlobReader.ReadInt32(5056));
            }

            // Versioning runs after translation, so the returned table is the translated one
            // whenever translation took place.
            dt = HashObjectHelper.SetQueryDataTableVersionColumn(new DataTable(), dt, StringTable.ReadString(18271));

            return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", dt);
        }

        /// <summary>
        /// Same steps as the workshop list, with its own threshold offset for the translation index
        /// and version key entry 18302.
        /// </summary>
        public HashObject GetBillHeadBusineTypeList(GetBillHeadBusineTypeList Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface PhoneInterface = GetPhoneInterface(JsonConvert.SerializeObject(Model));

            DataTable dt = BLLFactory.ManufactureBillQuery.GetBillHeadBusineTypeList(PhoneInterface, Model);

            if (Model.Language == StringTable.ReadString(3059))
            {
                dt = BLLFactory.ManufactureBillQuery.Translate(this, dt, Convert.ToInt32(Model.Language) - BinaryBlobReader.ReadInt32(5060));
            }

            dt = HashObjectHelper.SetQueryDataTableVersionColumn(new DataTable(), dt, StringTable.ReadString(18302));

            return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", dt);
        }

        /// <summary>
        /// No translation step here: the cost price table is versioned with key entry 18353 and
        /// returned as it came from the query.
        /// </summary>
        public HashObject GetPTypeCostPriceData(GetPTypeCostPriceData Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface PhoneInterface = GetPhoneInterface(JsonConvert.SerializeObject(Model));
            DataTable dt = BLLFactory.ManufactureBillQuery.GetPTypeCostPriceData(PhoneInterface, Model);

            dt = HashObjectHelper.SetQueryDataTableVersionColumn(new DataTable(), dt, StringTable.ReadString(18353));

            return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", dt);
        }

        public HashObject GetManufactureTaskBillQueryOfBillList(GetManufactureTaskBillQueryOfBillList Model)
        {
            // These initial values never reach the response, because out parameters must be
            // assigned by the callee; code, note and trace all come from the factory query.
            string ResultCode = StringTable.ReadString(3006);
            string ResultNote = "";
            string ResultTrace = "";
            DBUtility.PhoneInterface.BasePhoneInterface PhoneInterface = GetPhoneInterface(JsonConvert.SerializeObject(Model));
            DataTable dt = BLLFactory.ManufactureBillQuery.GetManufactureTaskBillQueryOfBillList(PhoneInterface, Model, out ResultCode, out ResultNote,out ResultTrace);

            if (Model.Language == StringTable.ReadString(3059))
            {
                dt = BLLFactory.ManufactureBillQuery.Translate(this, dt, Convert.ToInt32(Model.Language) - BinaryBlobReader.ReadInt32(5064));
            }

            dt = HashObjectHelper.SetQueryDataTableVersionColumn(new DataTable(), dt, StringTable.ReadString(18396));

            // Unlike the other queries, the code, note and trace come from the query rather than
            // fixed entries.
            return ResultHelper.GetResultHashObject(ResultHelper.Success, ResultCode, ResultNote, ResultTrace, dt);
        }

        public HashObject GetManufactureTaskBillQueryOfBillHead(GetManufactureTaskBillQueryOfBillHead Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface PhoneInterface = GetPhoneInterface(JsonConvert.SerializeObject(Model));
            DataTable dt = BLLFactory.ManufactureBillQuery.GetManufactureTaskBillQueryOfBillHead(PhoneInterface, Model);

            dt = HashObjectHelper.SetQueryDataTableVersionColumn(new DataTable(), dt, StringTable.ReadString(18471));

            // As in the bill head query, the row index read from BinaryBlobReader must exist in
            // the returned table or the Rows indexer throws.
            return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", HashObjectHelper.AddColumnGetNewDataTable(DateTime.Now, dt, dt.Rows[BinaryBlobReader.ReadInt32(5068)]));
        }

        /// <summary>
        /// Task body query: translated under the same Language condition as the lists, then
        /// versioned with key entry 18546.
        /// </summary>
        public HashObject GetManufactureTaskBillQueryOfBillBody(GetManufactureTaskBillQueryOfBillBody Model)
        {
            DBUtility.PhoneInterface.BasePhoneInterface PhoneInterface = GetPhoneInterface(JsonConvert.SerializeObject(Model));
            DataTable dt = BLLFactory.ManufactureBillQuery.GetManufactureTaskBillQueryOfBillBody(PhoneInterface, Model);

            if (Model.Language == StringTable.ReadString(3059))
            {
                dt = BLLFactory.ManufactureBillQuery.Translate(this, dt, Convert.ToInt32(Model.Language) - BinaryBlobReader.ReadInt32(5072));
            }

            dt = HashObjectHelper.SetQueryDataTableVersionColumn(new DataTable(), dt, StringTable.ReadString(18546));

            return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", dt);
        }

        /// <summary>
        /// Same checks and result codes as SubmitPickBillData, but the submit goes to
        /// ManufactureBillSubmitByGraspGM and the threshold is read at offset 5076.
        /// </summary>
        public HashObject SubmitPickBillDataByGraspGM(SubmitPickBillDataByGraspGM Model)
        {
            HashObject ResultReturnHashObject = HashObjectHelper.GetReturnResultHashObject();
            DBUtility.PhoneInterface.SubMitPickCompletionDAL SubMitDAL = BLLFactory.SubMitPickCompletion.GetSubMitPickCompletionDAL();
            if (SubMitDAL.IsSubmitPickBillMaxID(Model.BillCode, Convert.ToInt32(Model.MobileSubmitGuid)))
            {
                return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18199), StringTable.ReadString(18199), ResultReturnHashObject);
            }
            int ReturnIndex = SubMitDAL.GetMaxDataRowId(Model);
            if (ReturnIndex > BinaryBlobReader.ReadInt32(5076))
            {
                string ErrText = "";
                // Both GraspGM submit methods share this DAL call, and their success, failure and
                // ErrText handling matches the pick and completion methods above.
                if (SubMitDAL.ManufactureBillSubmitByGraspGM(Model, out ErrText))
                {
                    HashObjectHelper.SetHashtableValue(ResultReturnHashObject, StringTable.ReadString(18212), ErrText);
                    return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", ResultReturnHashObject);
                }
                else
                {
                    return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18237), StringTable.ReadString(18237), ResultReturnHashObject);
                }
            }
            else
            {
                return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18254), StringTable.ReadString(18254), ResultReturnHashObject);
            }
        }

        /// <summary>
        /// Completion counterpart of SubmitPickBillDataByGraspGM: the repeat check uses
        /// IsSubmitCompletionBillMaxID and the threshold is read at offset 5080.
        /// </summary>
        public HashObject SubmitCompletionBillDataByGraspGM(SubmitCompletionBillDataByGraspGM Model)
        {
            HashObject ResultReturnHashObject = HashObjectHelper.GetReturnResultHashObject();
            DBUtility.PhoneInterface.SubMitPickCompletionDAL SubMitDAL = BLLFactory.SubMitPickCompletion.GetSubMitPickCompletionDAL();
            if (SubMitDAL.IsSubmitCompletionBillMaxID(Model.BillCode, Convert.ToInt32(Model.MobileSubmitGuid)))
            {
                return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18199), StringTable.ReadString(18199), ResultReturnHashObject);
            }
            int ReturnIndex = SubMitDAL.GetMaxDataRowId(Model);
            // As in the other submit methods, a row id equal to the threshold is rejected and only
            // a larger one goes on to the submit.
            if (ReturnIndex > BinaryBlobReader.ReadInt32(5080))
            {
                string ErrText = "";

                if (SubMitDAL.ManufactureBillSubmitByGraspGM(Model, out ErrText))
                {
                    HashObjectHelper.SetHashtableValue(ResultReturnHashObject, StringTable.ReadString(18212), ErrText);
                    return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3006), "", "", ResultReturnHashObject);
                }
                else
                {
                    return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18237), StringTable.ReadString(18237), ResultReturnHashObject);
                }
            }
            else
            {
                return ResultHelper.GetResultHashObject(ResultHelper.Success, StringTable.ReadString(3059), StringTable.ReadString(18254), StringTable.ReadString(18254), ResultReturnHashObject);
            }
        }
    }
}

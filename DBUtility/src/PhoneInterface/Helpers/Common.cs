using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>Shared helpers of the phone classes: SQL text building, connections, conversions.</summary>
    internal static class Common
    {
        #region text and conversions
        public static StringBuilder GetNewSqlStringBuilder()
        {
            return new StringBuilder();
        }

        /// <summary>Appends the text and returns the same builder.</summary>
        public static StringBuilder AppendStringBuilder(StringBuilder builder, string text)
        {
            return builder.Append(text);
        }

        public static string ConcatString(params string[] parts)
        {
            return string.Concat(parts);
        }

        public static bool StringEqual(string a, string b)
        {
            return string.Equals(a, b);
        }

        /// <summary>The whole number in the text; 0 when it is none.</summary>
        public static int ConvertToInt(string value)
        {
            int result;
            return int.TryParse((value ?? "").Trim(), out result) ? result : 0;
        }
        #endregion

        #region connections and queries
        /// <summary>The connection string of the account set's SQL Server database.</summary>
        public static string GetSqlConnString(string dbName)
        {
            return PubConstant.GetConnectionString(dbName);
        }

        /// <summary>The connection string of the account set's SQLite file.</summary>
        public static string ConnectionString(string dbName)
        {
            return SQLiteHelper.GetConnectionString(dbName);
        }

        public static DataSet ExeSqlReturnDataSet(string connectionString, string sql)
        {
            return Ado.Set(connectionString, sql);
        }

        /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/> and returns it.</summary>
        public static DataTable FillDataTable(string connectionString, string sql, DataTable table)
        {
            return Ado.Fill(table ?? new DataTable(), Ado.Set(connectionString, sql).Tables[0]);
        }

        /// <summary>The rows of a login query on the context.</summary>
        public static DataTable ReturnLoginJsonClassXmlPhone3(DbContext context, string sql)
        {
            using (context)
            {
                return context.QueryDataTable(sql);
            }
        }

        /// <summary>The first value of the table as text ("" for none).</summary>
        public static string GetDataTableXmlJsonClassGetSeObject(DataTable table)
        {
            return table == null || table.Rows.Count == 0 || table.Columns.Count == 0 ? "" : Convert.ToString(table.Rows[0][0]);
        }
        #endregion

        #region the audit edition's bill steps (their SQL and rules are not in this repository)
        public static string GetPhoneDbMod(BasePhoneInterface owner, string dbKey, string value, string language)
        {
            throw NotInRepository.Rule("Common.GetPhoneDbMod");
        }

        public static string GetFormatCommand(BasePhoneInterface owner, string dbKey, string command, string loginId)
        {
            throw NotInRepository.Rule("Common.GetFormatCommand");
        }

        public static object GetSQLParamters(string tradeType, string loginId, string billType, string classValue, string command)
        {
            throw NotInRepository.Rule("Common.GetSQLParamters");
        }

        public static string GetFormatFormatRowOrRows(string classes, string dbKey)
        {
            throw NotInRepository.Rule("Common.GetFormatFormatRowOrRows");
        }

        public static DataTable GetPhoneMainReturnDataResultAboutBill(BasePhoneInterface owner, object model)
        {
            throw NotInRepository.Rule("Common.GetPhoneMainReturnDataResultAboutBill");
        }

        public static DataTable GetPhoneMainReturnDataSetOfBillAudit(BasePhoneInterface owner, object model)
        {
            throw NotInRepository.Rule("Common.GetPhoneMainReturnDataSetOfBillAudit");
        }

        public static bool GetPhoneMainReturnBoolResultAboutBillAudit(BasePhoneInterface owner, string dbName, string sTypeId, string operatorId, string billNumberId, string billType, string audExplain)
        {
            throw NotInRepository.Rule("Common.GetPhoneMainReturnBoolResultAboutBillAudit");
        }

        public static bool GetPhoneMainReturnBoolResultAboutBillDbOperBooStatus_1(BasePhoneInterface owner, string dbName, string sTypeId, string operatorId, string billId, string audStat, string audExplain, string billIndexType, string returnBillCode, object model)
        {
            throw NotInRepository.Rule("Common.GetPhoneMainReturnBoolResultAboutBillDbOperBooStatus_1");
        }
        #endregion

        /// <summary>Stores an approval push message for a bill (SendMessageXG.SendApprovalMessage).</summary>
        public static void InserSendMessageXG(SendMessageXG sender, int billId, string teamId, string submitUserId, string state, string allAudit, string dbName, string editionName, string ztCode)
        {
            sender.SendApprovalMessage(billId.ToString(), teamId, submitUserId, state, allAudit, dbName, editionName, ztCode);
        }

        internal static class ComFunc
        {
            /// <summary>The text of a value; null and DBNull give "".</summary>
            public static string NvlToString(object value)
            {
                return value == null || value == DBNull.Value ? "" : value.ToString();
            }
        }

        internal static class CommonFunc
        {
            /// <summary>A filter text made safe to put into SQL: trimmed, single quotes doubled.</summary>
            public static string StrFilter(string value)
            {
                return (value ?? "").Trim().Replace("'", "''");
            }

            /// <summary>The first row's <paramref name="column"/> as a number; 0 when there is none.</summary>
            public static decimal m_prasedecimal(DataTable table, string column, string format)
            {
                decimal result;
                if (table == null || table.Rows.Count == 0 || !table.Columns.Contains(column)) return 0m;
                return decimal.TryParse(Convert.ToString(table.Rows[0][column]), out result) ? result : 0m;
            }
        }

        internal static class CommonFuntion
        {
            /// <summary>The basic-information tables of the phone's data package (the list is not in this repository).</summary>
            public static ArrayList GetBasicInfo_Table()
            {
                throw NotInRepository.Rule("Common.CommonFuntion.GetBasicInfo_Table");
            }
        }

        internal static class EnumValues
        {
            /// <summary>The code of an enum member: the text of its [Description]; a member without one has no code here.</summary>
            public static string GetEnumValue<T>(T value)
            {
                System.Reflection.FieldInfo field = typeof(T).GetField(value.ToString());
                DescriptionAttribute description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                return description != null ? description.Description : NotInRepository.Text(typeof(T).Name + "." + value);
            }
        }
        /// <summary>JSON and table helpers of ElvaRex_3's board reports.</summary>
        internal static class CommonHelper
        {
            public static bool IsNullOrEmpty(string value)
            {
                return string.IsNullOrEmpty(value);
            }

            public static string ArrayToJson(string[] values)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(values);
            }

            public static string ObjectToJson(object value)
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(value);
            }

            /// <summary>"prefix1,prefix2,...,prefixN".</summary>
            public static string GetDataTableColumnAppendValue(string prefix, int count)
            {
                string[] names = new string[count];
                for (int i = 0; i < count; i++) names[i] = prefix + (i + 1);
                return string.Join(",", names);
            }

            /// <summary>An empty table with the comma-separated columns (text).</summary>
            public static DataTable AddDataTableFirst(string columns)
            {
                DataTable table = new DataTable();
                foreach (string name in columns.Split(',')) table.Columns.Add(name.Trim(), typeof(string));
                return table;
            }

            /// <summary>The table with its first columns renamed to the comma-separated names.</summary>
            public static DataTable AddDataTableFirst(string columns, DataTable table)
            {
                string[] names = columns.Split(',');
                for (int i = 0; i < names.Length && i < table.Columns.Count; i++) table.Columns[i].ColumnName = names[i].Trim();
                return table;
            }

            /// <summary>
            /// Fills <paramref name="table"/> from a JSON array: an array item gives its values by
            /// position, an object item its values by column name (or by position when the names differ).
            /// </summary>
            public static DataTable JsonToDataTable(DataTable table, string json)
            {
                if (string.IsNullOrWhiteSpace(json)) return table;
                foreach (Newtonsoft.Json.Linq.JToken item in Newtonsoft.Json.Linq.JArray.Parse(json))
                {
                    DataRow row = table.NewRow();
                    Newtonsoft.Json.Linq.JObject obj = item as Newtonsoft.Json.Linq.JObject;
                    System.Collections.Generic.List<Newtonsoft.Json.Linq.JToken> values = obj != null
                        ? new System.Collections.Generic.List<Newtonsoft.Json.Linq.JToken>(System.Linq.Enumerable.Select(obj.Properties(), p => p.Value))
                        : new System.Collections.Generic.List<Newtonsoft.Json.Linq.JToken>(item.Children());
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        Newtonsoft.Json.Linq.JToken value = obj != null && obj[table.Columns[i].ColumnName] != null ? obj[table.Columns[i].ColumnName] : i < values.Count ? values[i] : null;
                        row[i] = value == null || value.Type == Newtonsoft.Json.Linq.JTokenType.Null ? (object)DBNull.Value : value.ToString();
                    }
                    table.Rows.Add(row);
                }
                return table;
            }

            /// <summary>The model's field <paramref name="name"/> as text ("" when it has none).</summary>
            public static string GetJsonConfigValue(object model, string name)
            {
                System.Reflection.PropertyInfo property = model == null ? null : model.GetType().GetProperty(name);
                return property == null ? "" : Convert.ToString(property.GetValue(model, null)) ?? "";
            }

            /// <summary>The board table as the phone shows it (how it is shaped is not in this repository).</summary>
            public static DataTable RemoveDataTableNumber(DataTable table, string number)
            {
                throw NotInRepository.Rule("Common.CommonHelper.RemoveDataTableNumber");
            }
        }
    }
}

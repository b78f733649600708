using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using RALMEVEL.HashObject;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// The one factory that turns a request's EditionName into that edition's BasePhoneInterface.
    /// An edition name is the name of a class of this namespace that derives from
    /// BasePhoneInterface (ERPA8Top_98_3, IxreDex_12_0, MITEDEX_13_0, HHERPH5_13_1, ...); a dot in
    /// the name may stand for an underscore ("ERPA8Top_98.3"). The other names the callers use
    /// (CreatePhoneInterface.CreatePHone, GlobalDBHelperManage.GetDBHelper, PhoneFactory.CreatePhone,
    /// BasePhoneInterface.Instance and GetInstance) hand on to
    /// CreatePhoneInterface here. Every call gets a new instance, because the edition classes keep
    /// per-request state in fields (insertPtype, insertVipCard, ...).
    /// </summary>
    public static class PhoneInterFactory
    {
        private static readonly object sync = new object();
        private static Dictionary<string, Type> editions;

        /// <summary>Every edition class that can be created, by name (case-insensitive).</summary>
        public static IDictionary<string, Type> Editions
        {
            get
            {
                lock (sync)
                {
                    if (editions == null)
                    {
                        editions = typeof(BasePhoneInterface).Assembly.GetTypes()
                            .Where(t => t.IsClass && !t.IsAbstract && typeof(BasePhoneInterface).IsAssignableFrom(t)
                                && t.Namespace == typeof(BasePhoneInterface).Namespace
                                && t.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                            .ToDictionary(t => t.Name, t => t, StringComparer.OrdinalIgnoreCase);
                    }
                    return editions;
                }
            }
        }

        /// <summary>
        /// The edition name carried by <paramref name="editionOrJson"/>: the text itself, or, when
        /// it is a request's JSON, the value of its first "EditionName" property at any depth.
        /// </summary>
        public static string GetEditionName(string editionOrJson)
        {
            string text = (editionOrJson ?? "").Trim();
            if (text.StartsWith("{") || text.StartsWith("["))
            {
                JContainer token = JToken.Parse(text) as JContainer;
                JProperty found = token == null ? null : token.Descendants().OfType<JProperty>()
                    .FirstOrDefault(p => string.Equals(p.Name, "EditionName", StringComparison.OrdinalIgnoreCase) && p.Value.Type == JTokenType.String);
                text = found == null ? "" : ((string)found.Value ?? "").Trim();
            }
            return text;
        }

        /// <summary>True when an edition class of that name (or a request naming one) exists.</summary>
        public static bool IsEdition(string editionOrJson)
        {
            return FindEdition(GetEditionName(editionOrJson)) != null;
        }

        /// <summary>
        /// A new instance of the edition class named by <paramref name="editionOrJson"/> (an
        /// edition name or a request's JSON). What names no edition class (no EditionName, or a user
        /// code or connection handed in its place) gets the edition this installation runs
        /// (appSettings "EditionName"), as BaseInterfaceBLL.PhoneOf does.
        /// </summary>
        public static BasePhoneInterface CreatePhoneInterface(string editionOrJson)
        {
            string name = GetEditionName(editionOrJson);
            Type type = FindEdition(name) ?? FindEdition(System.Configuration.ConfigurationManager.AppSettings["EditionName"]);
            if (type == null)
            {
                throw new ArgumentException("No phone interface class for the edition " + name + ".", "editionOrJson");
            }
            return (BasePhoneInterface)Activator.CreateInstance(type, true);
        }

        private static Type FindEdition(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Type type;
            if (Editions.TryGetValue(name, out type)) return type;
            if (Editions.TryGetValue(name.Replace('.', '_').Replace('-', '_'), out type)) return type;
            return null;
        }

        #region reply helpers used by the BLL
        /// <summary>A new, empty reply object.</summary>
        public static HashObject ReturnHashObject()
        {
            return new HashObject();
        }

        /// <summary>A new, empty dictionary for the parts of a work-bench reply.</summary>
        public static Dictionary<string, object> ReturnWorkBenchDecomposeDictionary()
        {
            return new Dictionary<string, object>();
        }

        /// <summary>Sets one item of a reply (replacing an item of the same key).</summary>
        public static void AddValueItem(HashObject hash, string key, object value)
        {
            hash[key] = value;
        }

        /// <summary>Sets one item of a dictionary (replacing an item of the same key).</summary>
        public static void AddValueItem(Dictionary<string, object> dic, string key, object value)
        {
            dic[key] = value;
        }

        /// <summary>
        /// Fills a reply with its result code, message, detail and data, the keys named in
        /// HanderNameDefine, and returns it.
        /// </summary>
        public static HashObject ReturnMessageObject(HashObject hash, string resultCode, string message, string detail, object data)
        {
            hash[HanderNameDefine.ResultCode] = resultCode;
            hash[HanderNameDefine.ResultMessage] = message;
            hash[HanderNameDefine.ResultDetail] = detail;
            hash[HanderNameDefine.ResultData] = data;
            return hash;
        }

        /// <summary>A new instance of a request model.</summary>
        public static T GetModels<T>() where T : new()
        {
            return new T();
        }

        /// <summary>A new, empty table.</summary>
        public static DataTable CreateDataTable()
        {
            return new DataTable();
        }
        #endregion
    }
}

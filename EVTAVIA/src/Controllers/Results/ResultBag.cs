/*
 * Properties in derived envelopes pass no key of their own: CallerMemberName turns the property's
 * name into the dictionary key, so renaming a property renames its JSON field. The converter
 * attached to the class writes the dictionary directly in Order's sequence and refuses to read, so
 * envelopes can be serialized with Json.NET but not deserialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Base of the JSON result envelopes the actions return: each property is kept under its own
    /// name as it is set, and the envelope serializes to exactly the properties that were set, in
    /// the order they were first set.
    /// </summary>
    [JsonConverter(typeof(ResultBagConverter))]
    public abstract class ResultBag
    {
        /// <summary>
        /// Values holds each key's latest value and Order holds each key once; Put keeps the two in
        /// step.
        /// </summary>
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        internal readonly List<string> Order = new List<string>();

        protected T Get<T>([CallerMemberName] string name = null)
        {
            object v;
            // Returns default(T) both when the key is missing and when the stored value has
            // another type; for example, a string stored by name under an int property reads back
            // as 0.
            return Values.TryGetValue(name, out v) && v is T ? (T)v : default(T);
        }

        protected dynamic GetAny([CallerMemberName] string name = null)
        {
            object v;
            return Values.TryGetValue(name, out v) ? v : null;
        }

        protected void Put(object value, [CallerMemberName] string name = null)
        {
            // Setting a key again replaces its value but keeps its first position in the output.
            if (!Values.ContainsKey(name)) Order.Add(name);
            Values[name] = value;
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public override string ToString()
        {
            return ToJson();
        }
    }

    public class ResultBagConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(ResultBag).IsAssignableFrom(objectType);
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException("result envelopes are written, not read");
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var bag = (ResultBag)value;
            writer.WriteStartObject();
            foreach (var name in bag.Order)
            {
                writer.WritePropertyName(name);
                // Each value goes through the calling serializer, so nested objects and nulls are
                // written with its settings.
                serializer.Serialize(writer, bag.Values[name]);
            }
            writer.WriteEndObject();
        }
    }
}

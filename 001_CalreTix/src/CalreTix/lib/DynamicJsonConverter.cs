/*
 * Once the converter is registered with a JavaScriptSerializer, Deserialize receives each decoded
 * JSON object that the serializer is asked to turn into object. It returns a DynamicJsonObject
 * over that object's dictionary. Member and index reads on the wrapper go through Get, which
 * passes the value to Wrap, so nested objects and arrays are wrapped only when they are read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web.Script.Serialization;

namespace CalreTix.lib
{
    /// <summary>
    /// Makes JavaScriptSerializer return a dynamic object: a JSON object's fields read by member
    /// or by string index, null when absent; an array reads as a list of the same.
    /// </summary>
    class DynamicJsonConverter : JavaScriptConverter
    {
        public override IEnumerable<Type> SupportedTypes
        {
            // Only object is listed, so the serializer uses this converter just for that target
            // type.
            get { return new[] { typeof(object) }; }
        }

        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            return type == typeof(object) ? new DynamicJsonObject(dictionary) : null;
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            // Writing JSON through this converter throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Each call builds a new list, so changing a returned list leaves the stored JSON as it
        /// was; strings and numbers pass through unchanged.
        /// </summary>
        private static object Wrap(object value)
        {
            if (value is IDictionary<string, object> dictionary)
            {
                return new DynamicJsonObject(dictionary);
            }
            if (value is IList list)
            {
                return list.Cast<object>().Select(Wrap).ToList();
            }
            return value;
        }

        private sealed class DynamicJsonObject : DynamicObject
        {
            private readonly IDictionary<string, object> dictionary;

            public DynamicJsonObject(IDictionary<string, object> dictionary)
            {
                this.dictionary = dictionary;
            }

            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                result = Get(binder.Name);
                // Returning true even for an absent name makes a missing field read as null
                // instead of throwing a binder exception.
                return true;
            }

            public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
            {
                // Only the first index counts, and a non-string index such as 0 reads as null.
                result = Get(indexes[0] as string);
                return true;
            }

            private object Get(string name)
            {
                object value;
                return name != null && dictionary.TryGetValue(name, out value) ? Wrap(value) : null;
            }
        }
    }
}

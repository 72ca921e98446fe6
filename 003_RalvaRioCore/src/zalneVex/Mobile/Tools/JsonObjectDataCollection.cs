/*
 * Turns JSON text, parsed JSON objects or dictionaries into flat, ordered lists of name and value
 * pairs held in a ValuePairSet, with an optional prefix added to each name. The constructors fill
 * the set by reading one level of properties, keeping every property value except arrays (or, for
 * dictionaries, nested Dictionary and List values unless the record is marked flat). Later Add
 * calls append or insert entries, and the indexer reads or replaces values by name. ValuePairSet
 * stores entries in insertion order but reports fields and values sorted by each entry's Position,
 * which Add renumbers when inserting. The nested JsonHelper and JsonTraverser convert a whole JSON
 * tree into nested dictionaries and lists, and JsonTraverser also unwraps named arrays and turns
 * Date(...) constructor tokens into local DateTime values.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
using Newtonsoft.Json;


using Newtonsoft.Json.Linq;

using static RalvaRio.Util.Helpers.ServiceHelper;
using RalvaRio.Util.Models.Logging;

namespace zalneVex.Mobile.Tools
{
    public class JsonObjectDataCollection
    {
        #region constructor

        public JsonObjectDataCollection(string json)
        {
            ObjectData = new ValuePairSet();
            // Without a target type the text becomes a JToken tree, so for an object root each
            // item BuildSelfFromJsonArray iterates is a property exposing Name and Value.
            dynamic data = JsonConvert.DeserializeObject(json);
            BuildSelfFromJsonArray(data, prependToFieldName: "");
        }

        /// <summary>
        /// Takes an already parsed object, such as one element from BuildObjectArray, and reads its
        /// properties the same way as the string constructor.
        /// </summary>
        public JsonObjectDataCollection(object jsonobject, string prependToFieldName)
        {
            ObjectData = new ValuePairSet();
            BuildSelfFromJsonArray((dynamic)jsonobject, prependToFieldName);
        }

        public JsonObjectDataCollection(Dictionary<string, object> data, bool recordIsFlat, string prependToFieldName)
        {
            ObjectData = new ValuePairSet();
            BuildSelfFromDictionary(data, recordIsFlat, prependToFieldName);
        }

        /// <summary>
        /// Each name gets a null value and a position equal to its order in the list.
        /// </summary>
        public JsonObjectDataCollection(IEnumerable<string> variableList)
        {
            ObjectData = new ValuePairSet();
            foreach (var item in variableList)
            {
                ObjectData.Add(item);
            }
        }

        /// <summary>
        /// Wraps the given set by reference, so changes made through this collection show up in the
        /// caller's set and the reverse.
        /// </summary>
        public JsonObjectDataCollection(ValuePairSet vps)
        {
            ObjectData = vps;
        }

        #endregion


        #region properties

        public ValuePairSet ObjectData { get; }

        /// <summary>
        /// Sorted by Position rather than insertion order, so Variables[i] and Values[i] always
        /// describe the same entry.
        /// </summary>
        public string[] Variables
        {
            get
            {
                return ObjectData.OrderedFields;
            }
        }

        public object[] Values
        {
            get
            {
                return ObjectData.OrderedValues;
            }
        }

        public int Count
        {
            get
            {
                return ObjectData.Count;
            }
        }


        #endregion

        #region indexer

        /// <summary>
        /// Delegates to ValuePairSet's name indexer, so the setter can only replace the value of an
        /// existing name and never adds one.
        /// </summary>
        public dynamic this[string key]
        {
            get
            {
                return ObjectData[key];
            }
            set
            {
                ObjectData[key] = value;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// With a non-negative position each collection shifts its own later entries independently.
        /// </summary>
        public static void Add(IEnumerable<JsonObjectDataCollection> collection, string key, dynamic value, int position = -1)
        {
            foreach (var item in collection)
            {
                item.Add(key, value, position);
            }
        }

        /// <summary>
        /// Each element is passed on as an object, so it must expose named properties for the
        /// per-item constructor to read.
        /// </summary>
        public static IEnumerable<JsonObjectDataCollection> BuildObjectArray(dynamic arrayOfJsonObjects, string prependToFieldName)
        {
            var collectionArray = new List<JsonObjectDataCollection>();
            foreach (dynamic item in arrayOfJsonObjects)
            {
                collectionArray.Add(new JsonObjectDataCollection(item, prependToFieldName));
            }
            return collectionArray;
        }

        /// <summary>
        /// This will add the variables from the source onto this JsonObjectDataCollection
        /// resulting in the union between the variables and values from both.  In the event of
        /// an inconsistency, this variable will override the source parameter's
        /// </summary>
        /// <param name="source"></param>
        public void Add(JsonObjectDataCollection source)
        {
            // New keys are appended after all existing positions, in the source's insertion order
            // rather than its Position order.
            foreach (var item in source.ObjectData.Items)
            {
                if (!ObjectData.ContainsKey(item.VariableName))
                {
                    ObjectData.Add(item.VariableName, item.Value);
                }
            }
        }
        /// <summary>
        /// Position -1 appends; ValuePairSet.Add clamps and renumbers for any other position.
        /// </summary>
        public void Add(string left, dynamic right, int position = -1)
        {
            ObjectData.Add(left, right, position);
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Returns true for every token type except Array; if the value cannot be converted to
        /// JTokenType the exception is logged and false is returned, so the property is skipped.
        /// </summary>
        private static bool IsJsonTypeValid(dynamic type)
        {
            bool valid = false;
            try
            {
                JTokenType tokenType = type;
                if (type != JTokenType.Array)
                {
                    valid = true;
                }
            }
            catch (Exception ex)
            {
                LoggingService.LogException(new ExceptionLoggingInfo(ex, LoggingService.CallerFullName(typeof(JsonObjectDataCollection), "IsJsonTypeValid"), string.Format(RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "check the data integrity")));
            }
            return valid;
        }

        /// <summary>
        /// Returns false only for constructed Dictionary&lt;,&gt; and List&lt;&gt; types. For a
        /// non-generic type GetGenericTypeDefinition throws, the exception is logged, and the
        /// method still returns true, so strings, numbers and other plain values pass.
        /// </summary>
        private static bool IsTypeValid(Type type)
        {
            try
            {
                var genericType = type.GetGenericTypeDefinition();
                if (genericType == typeof(Dictionary<,>) || genericType == typeof(List<>))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.LogException(new ExceptionLoggingInfo(ex, LoggingService.CallerFullName(typeof(JsonObjectDataCollection), "IsTypeValid"), string.Format(RalvaRio.Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, "check the data integrity")));
            }
            return true;
        }

        /// <summary>
        /// Reads only one level: nested objects are stored as their token values and arrays are
        /// skipped. Example: prefix "addr." and property "city" give the name "addr.city"; a null
        /// prefix counts as empty.
        /// </summary>
        private void BuildSelfFromJsonArray(dynamic data, string prependToFieldName)
        {
            foreach (dynamic item in data)
            {
                // A JSON null value has token type Null rather than a null reference, so it passes
                // this check and is stored as its token.
                if (item.Value.Type != null && IsJsonTypeValid(item.Value.Type))
                {
                    ObjectData.Add(variable: string.Format("{0}{1}", prependToFieldName ?? string.Empty, item.Name), value: item.Value);
                }
            }
        }

        /// <summary>
        /// Dictionary&lt;string, object&gt; and Dictionary&lt;string, dynamic&gt; are the same
        /// runtime type, which lets the constructor pass its argument here. Null values are
        /// recorded as the name alone, whether or not the record is flat.
        /// </summary>
        private void BuildSelfFromDictionary(Dictionary<string, dynamic> data, bool recordIsAlreadyFlat, string prependToFieldName)
        {
            foreach (var item in data)
            {
                if (item.Value == null)
                {
                    ObjectData.Add((prependToFieldName ?? string.Empty) + item.Key);
                }
                else if (recordIsAlreadyFlat || IsTypeValid(item.Value.GetType()))
                {
                    ObjectData.Add(variable: (prependToFieldName ?? string.Empty) + item.Key, value: item.Value);
                }
            }
        }

        #endregion

        #region nested classes

        /// <summary>
        /// Objects become Dictionary&lt;string, object&gt;, arrays become List&lt;object&gt;, and
        /// every other token becomes the underlying value of its JValue.
        /// </summary>
        public static class JsonHelper
        {
            public static dynamic Deserialize(string json)
            {
                return ToObject(JToken.Parse(json));
            }

            static dynamic ToObject(JToken token)
            {
                switch (token.Type)
                {
                    case JTokenType.Object:
                        return token.Children<JProperty>()
                                    .ToDictionary(prop => prop.Name,
                                                  prop => ToObject(prop.Value));

                    case JTokenType.Array:
                        return token.Select(ToObject).ToList();

                    default:
                        // A token that is neither object, array nor JValue, such as a constructor
                        // token, fails this cast with InvalidCastException.
                        return ((JValue)token).Value;
                }
            }
        }

        /// <summary>
        /// The JSON is parsed once in the constructor; each ToDictionary call walks that token
        /// again through Recurse and returns a new dictionary.
        /// </summary>
        public class JsonTraverser
        {

            public JsonTraverser(string json)
            {
                Token = JToken.Parse(json);
                Directory = new Stack<string>();
                Directory.Push("root");
            }

            public JToken Token { get; }
            public dynamic DeserializedResultSet { get; private set; }
            Stack<string> Directory { get; }

            public class CallerAbortedOperation : Exception
            {
                public CallerAbortedOperation() { }
                public CallerAbortedOperation(string message) : base(message) { }
                public CallerAbortedOperation(string message, Exception inner) : base(message, inner) { }
            }

            public enum CallbackStatus
            {
                KeepGoing,
                Stop
            };

            public Dictionary<string, dynamic> ToDictionary()
            {
                return Recurse(Token);
            }
            /// <summary>
            /// Virtual hook whose default always asks to continue; a derived class can override it
            /// to return Stop.
            /// </summary>
            public virtual CallbackStatus Callback(JsonObjectDataCollection obj, Stack<string> directory)
            {
                return CallbackStatus.KeepGoing;
            }

            /// <summary>
            /// Returns a dictionary for object and array tokens and null for every other token,
            /// which tells the object branch to convert that property value itself. parentName is
            /// the property the token sits under, or null at the root.
            /// </summary>
            private Dictionary<string, dynamic> Recurse(JToken token, string parentName = null)
            {

                switch (token.Type)
                {
                    case JTokenType.Object:

                        var newdictionary = new Dictionary<string, object>();
                        foreach (var item in token.Children<JProperty>())
                        {
                            var value = Recurse(item.Value, item.Name);
                            if (value != null)
                            {
                                if (parentName != null)
                                {
                                    // Unwraps a child dictionary whose single key equals the
                                    // property's own name, which is how a named array arrives.
                                    // Example: under a named parent, "tags":[{}] comes back as
                                    // {"tags": list} and is stored as tags to list; at the root
                                    // the wrapper is kept, giving tags to {"tags": list}. A nested
                                    // {"b":{"b":1}} under a named parent is unwrapped the same way
                                    // to b to 1.
                                    if (value.ContainsKey(item.Name) && value.Count == 1)
                                    {
                                        newdictionary.Add(item.Name, value[item.Name]);
                                    }
                                    else
                                    {
                                        newdictionary.Add(item.Name, value);
                                    }
                                }
                                else
                                {
                                    newdictionary.Add(item.Name, value);
                                }

                            }
                            else if (item.Value.Type == JTokenType.Constructor)
                            {
                                // A constructor token such as new Date(86400000) gives Recurse
                                // null and lands here; the digits are read as milliseconds after
                                // the Unix epoch in UTC, one day in this example, then converted
                                // to local time. A constructor whose text does not match is left
                                // out of the dictionary.
                                var regex = new System.Text.RegularExpressions.Regex(@"Date\(\s*(?<dateval>[0-9]*)\s*\)");
                                var match = regex.Match(item.Value.ToString());

                                if (match.Success)
                                {
                                    long dateval = long.Parse(match.Groups["dateval"].Value);

                                    var datestart = new DateTime(year: 1970, month: 1, day: 1, hour: 0, minute: 0, second: 0, DateTimeKind.Utc);
                                    var datetimestuff = datestart.AddMilliseconds(dateval).ToLocalTime();

                                    newdictionary.Add(item.Name, datetimestuff);
                                }
                            }
                            else
                            {
                                // Every other non-container value is narrowed by CastDownJToken.
                                newdictionary.Add(item.Name, CastDownJToken(item.Value));
                            }
                        }
                        return newdictionary;

                    case JTokenType.Array:
                        var TheResult = token.Select(a => Recurse(a)).ToList();
                        var newdictionary1 = new Dictionary<string, object>();
                        // The list is keyed by the property name passed down from the caller,
                        // which the object branch above relies on to unwrap it; a root array, or
                        // an array directly inside another, has no name and is keyed "".
                        newdictionary1.Add(parentName ?? string.Empty, TheResult);
                        return newdictionary1;

                    default:
                        return null;
                }
            }


            /// <summary>
            /// Maps primitive token types to CLR values; Float is narrowed to single precision, and
            /// types not listed, including Null, come back as the JToken itself.
            /// </summary>
            object CastDownJToken(JToken token)
            {
                switch (token.Type)
                {
                    case JTokenType.Boolean:
                        return (bool)token;
                    case JTokenType.Float:
                        return (float)token;
                    case JTokenType.Integer:
                        // An integer outside the int range is returned as its raw integer value.
                        var rawInteger = ((JValue)token).Value;
                        // Example: 42 is held as a long and returned as int 42, while 3000000000
                        // stays a long.
                        return rawInteger is long l && l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : rawInteger;
                    case JTokenType.String:
                        return (string)token;
                    case JTokenType.Bytes:
                        return (byte)token;
                    case JTokenType.Date:
                        return (DateTime)token;
                }
                return token;
            }

        }

        /// <summary>
        /// Represents a collection of variable-value pairs with entries ordered by the variable's position
        /// </summary>
        public class ValuePairSet
        {
            public ValuePairSet()
            {
                InternalItems = new List<ValuePairEntry>();
            }

            /// <summary>
            /// Each field gets a null value and the next position.
            /// </summary>
            public ValuePairSet(IEnumerable<string> fields)
            {
                InternalItems = new List<ValuePairEntry>();
                foreach (var field in fields)
                {
                    Add(field);
                }
            }

            /// <summary>
            /// Listed in insertion order; OrderedFields, OrderedValues and the int indexer give
            /// Position order instead.
            /// </summary>
            public IReadOnlyList<ValuePairEntry> Items
            {
                get
                {
                    return InternalItems;
                }
            }

            public int Count
            {
                get
                {
                    return Items.Count;
                }
            }

            public string[] OrderedFields
            {
                get
                {
                    return Items.OrderBy(e => e.Position).Select(e => e.VariableName).ToArray();
                }
            }

            public object[] OrderedValues
            {
                get
                {
                    return Items.OrderBy(e => e.Position).Select(e => e.Value).ToArray();
                }
            }

            List<ValuePairEntry> InternalItems { get; }

            public object this[string key]
            {
                get
                {
                    // Matches by ordinal, case-sensitive comparison and takes the first entry in
                    // insertion order with that name; a missing key makes First throw
                    // InvalidOperationException instead of returning null.
                    return (from e in Items where e.VariableName.Equals(key) select e).First().Value;
                }
                set
                {
                    (from e in InternalItems where e.VariableName.Equals(key) select e).First().Value = value;
                }
            }

            /// <summary>
            /// Looks up by Position, not list index; after an insertion the two differ, and a
            /// missing position makes First throw.
            /// </summary>
            public ValuePairEntry this[int position]
            {
                get
                {
                    return (from e in Items where e.Position == position select e).First();
                }
            }

            public bool ContainsKey(string key)
            {
                return (from e in Items where e.VariableName.Equals(key) select e).Any();
            }

            /// <summary>
            /// Values become an empty string, not null, while names and positions stay.
            /// </summary>
            public void ClearValues()
            {
                foreach (var item in InternalItems)
                {
                    item.Value = string.Empty;
                }
            }

            /// <summary>
            /// Copies values only for names already present, ignoring names found only in source.
            /// Returns the number of source entries applied, so duplicate names in source are each
            /// counted.
            /// </summary>
            public int OverwriteValues(ValuePairSet source)
            {
                var updateCount = 0;
                foreach (var vpe in source.Items)
                {
                    if (ContainsKey(vpe.VariableName))
                    {
                        this[vpe.VariableName] = vpe.Value;
                        updateCount++;
                    }
                }
                return updateCount;
            }

            /// <summary>
            /// The new entry starts at position Count, the end. A negative position stops there and
            /// returns that index. Otherwise every entry at or after position, including the new
            /// one, moves up by one, then the new entry takes the requested position clamped to the
            /// last index. Example: a0,b1,c2 plus Add("x",v,1) gives a0,x1,b2,c3; with position 10
            /// nothing shifts and x gets 3. Names are not checked for duplicates.
            /// </summary>
            public int Add(string variable, dynamic value = null, int position = -1)
            {
                var newEntry = new ValuePairEntry(variable, value, InternalItems.Count);
                InternalItems.Add(newEntry);
                if (position < 0)
                {
                    return InternalItems.Count - 1;
                }

                foreach (var entry in InternalItems.Where(x => x.Position >= position).ToList())
                {
                    entry.Position++;
                }

                newEntry.Position = Math.Min(position, InternalItems.Count - 1);
                return newEntry.Position;
            }
        }

        public class ValuePairEntry
        {
            public ValuePairEntry(string variableName, dynamic value, int position)
            {
                // An empty name in place of null keeps the VariableName.Equals calls in
                // ValuePairSet from failing.
                VariableName = variableName ?? string.Empty;
                Value = value;
                Position = position;
            }

            /// <summary>
            /// Leaves Value null and Position 0, and keeps a null name as null, unlike the other
            /// constructor.
            /// </summary>
            public ValuePairEntry(string variableName)
            {
                VariableName = variableName;
            }

            public int Position { get; set; }
            public string VariableName { get; set; }
            public dynamic Value { get; set; }
        }

        #endregion



    }
}

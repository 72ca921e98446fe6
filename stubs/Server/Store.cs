// Stands for the CRM server's database: the records of data/*.json, one collection per file,
// kept in memory while the server runs (nothing is written back to the files).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;

namespace RalvaRio.Server
{
    public class Store
    {
        readonly Dictionary<string, JsonArray> collections = new Dictionary<string, JsonArray>(StringComparer.OrdinalIgnoreCase);

        public object Gate { get; } = new object();

        /// <summary>Dates in the data are written relative to the day the server starts: "today-2T14:00:00".</summary>
        static readonly Regex RelativeDate = new Regex(@"(?<="")today([+-]\d+)?T");

        public Store(string dataFolder)
        {
            foreach (string file in Directory.GetFiles(dataFolder, "*.json"))
            {
                string text = RelativeDate.Replace(File.ReadAllText(file), match =>
                    DateTime.Today.AddDays(match.Groups[1].Success ? int.Parse(match.Groups[1].Value) : 0).ToString("yyyy-MM-dd") + "T");
                collections[Path.GetFileNameWithoutExtension(file)] = JsonNode.Parse(text).AsArray();
            }
        }

        JsonArray Collection(string name)
        {
            if (!collections.TryGetValue(name, out JsonArray records))
            {
                records = new JsonArray();
                collections[name] = records;
            }
            return records;
        }

        public List<JsonObject> All(string collection)
        {
            lock (Gate)
            {
                return Collection(collection).Select(record => record.AsObject()).ToList();
            }
        }

        public JsonObject Find(string collection, long id)
        {
            return All(collection).FirstOrDefault(record => IdOf(record) == id);
        }

        /// <summary>Stores the record under the next free id of its collection and returns it.</summary>
        public JsonObject Add(string collection, JsonObject record)
        {
            lock (Gate)
            {
                JsonArray records = Collection(collection);
                long next = records.Select(existing => IdOf(existing.AsObject())).DefaultIfEmpty(0).Max() + 1;
                SetId(record, next);
                records.Add(record);
                return record;
            }
        }

        /// <summary>
        /// Replaces the record of the same id, keeping the stored fields that the app's copy does
        /// not carry (its model lacks them: a deal's DateIn); adds it when its id is new or unset.
        /// </summary>
        public JsonObject Save(string collection, JsonObject record)
        {
            lock (Gate)
            {
                JsonArray records = Collection(collection);
                long id = IdOf(record);
                int index = id <= 0 ? -1 : records.ToList().FindIndex(existing => IdOf(existing.AsObject()) == id);
                if (index < 0)
                {
                    return Add(collection, record);
                }
                foreach (KeyValuePair<string, JsonNode> stored in records[index].AsObject().ToList())
                {
                    if (!Has(record, stored.Key))
                    {
                        record[stored.Key] = stored.Value?.DeepClone();
                    }
                }
                records[index] = record;
                return record;
            }
        }

        public bool Remove(string collection, long id)
        {
            lock (Gate)
            {
                JsonArray records = Collection(collection);
                JsonNode found = records.FirstOrDefault(existing => IdOf(existing.AsObject()) == id);
                return found != null && records.Remove(found);
            }
        }

        // Field access: the app's JSON is read case-insensitively (Newtonsoft), so the records are too.

        public static JsonNode Field(JsonObject record, string name)
        {
            if (record == null) return null;
            if (record.TryGetPropertyValue(name, out JsonNode exact)) return exact;
            return record.FirstOrDefault(pair => string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
        }

        public static bool Has(JsonObject record, string name)
        {
            return record.Any(pair => string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase));
        }

        public static string Text(JsonObject record, string name)
        {
            JsonNode value = Field(record, name);
            return value is JsonValue ? value.ToString() : null;
        }

        public static long Number(JsonObject record, string name)
        {
            return long.TryParse(Text(record, name), NumberStyles.Any, CultureInfo.InvariantCulture, out long number) ? number : 0;
        }

        public static bool Flag(JsonObject record, string name)
        {
            return bool.TryParse(Text(record, name), out bool flag) && flag;
        }

        public static DateTime? Date(JsonObject record, string name)
        {
            return ParseDate(Text(record, name));
        }

        /// <summary>Dates come as the app writes them: ISO from Newtonsoft, or a short date such as 4/21/2025.</summary>
        public static DateTime? ParseDate(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)) return date;
            if (DateTime.TryParse(text, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out date)) return date;
            return null;
        }

        /// <summary>The record's id: "id" or "Id", whichever holds a number.</summary>
        public static long IdOf(JsonObject record)
        {
            foreach (string name in new[] { "id", "Id", "ID" })
            {
                if (record.TryGetPropertyValue(name, out JsonNode value) && value is JsonValue
                    && long.TryParse(value.ToString(), out long id) && id != 0)
                {
                    return id;
                }
            }
            return 0;
        }

        static void SetId(JsonObject record, long id)
        {
            bool set = false;
            foreach (string name in new[] { "id", "Id", "ID" })
            {
                if (record.TryGetPropertyValue(name, out JsonNode value))
                {
                    // A string id (NotificationSubscribers) stays a string.
                    record[name] = value is JsonValue text && text.TryGetValue(out string _) ? JsonValue.Create(id.ToString()) : JsonValue.Create(id);
                    set = true;
                }
            }
            if (!set)
            {
                record["id"] = id;
            }
        }

        /// <summary>A date as the data files and the app write it, without a zone.</summary>
        public static string Stamp(DateTime? date)
        {
            return date?.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static JsonObject Copy(JsonObject record)
        {
            return record.DeepClone().AsObject();
        }

        /// <summary>
        /// Keeps the records whose fields equal the query's parameters of the same name (case
        /// ignored); parameters that name no field of the records, and those listed, are left to
        /// the caller.
        /// </summary>
        public static IEnumerable<JsonObject> Matching(IEnumerable<JsonObject> records, IQueryCollection query, params string[] handledElsewhere)
        {
            foreach (KeyValuePair<string, Microsoft.Extensions.Primitives.StringValues> parameter in query)
            {
                if (handledElsewhere.Contains(parameter.Key, StringComparer.OrdinalIgnoreCase) || string.IsNullOrEmpty(parameter.Value)) continue;
                string wanted = parameter.Value.ToString().Trim();
                records = records.Where(record => !Has(record, parameter.Key)
                    || string.Equals(Text(record, parameter.Key), wanted, StringComparison.OrdinalIgnoreCase)).ToList();
            }
            return records;
        }

        /// <summary>
        /// The query's date range, under whichever names the app's queries use (StartDate/EndDate,
        /// start/end, SearchDate for one day); with none, today.
        /// </summary>
        public static (DateTime? Start, DateTime? End) Range(IQueryCollection query)
        {
            DateTime? Pick(params string[] names) => names.Select(name => ParseDate(query[name].ToString().Trim())).FirstOrDefault(date => date != null);
            DateTime? start = Pick("startDate", "start", "SearchDate");
            DateTime? end = Pick("endDate", "end", "SearchDate");
            return start == null && end == null ? (DateTime.Today, DateTime.Today) : (start, end);
        }

        /// <summary>
        /// Keeps the records whose date field lies in the days from start to end, whole days as
        /// the app's date pickers mean them (Today sends start = end = now).
        /// </summary>
        public static IEnumerable<JsonObject> Between(IEnumerable<JsonObject> records, string dateField, DateTime? start, DateTime? end)
        {
            start = start?.Date;
            end = end?.Date.AddDays(1).AddTicks(-1);
            return records.Where(record =>
            {
                DateTime? date = Date(record, dateField);
                return date != null && (start == null || date >= start) && (end == null || date <= end);
            });
        }
    }
}

/*
 * Reads a JSON file embedded in this assembly and named after a controller, then wraps it in a
 * DefaultResponse. A JSON array fills Results, and an object or a primitive value fills Result. No
 * real I/O is awaited; the returned task is already complete.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using RalvaRio.Util.Models;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.IO;
using System.Reflection;

namespace RalvaRio.Core.Services
{
    public static class MockDataService
    {
        private const string MOCKDATA_BASE = "RalvaRio.Core.MockData.";
        
        public static async Task<DefaultResponse<T>> GetAsync<T>(string controller)
        {
            var response = new DefaultResponse<T>();

            var assembly = typeof(MockDataService).GetTypeInfo().Assembly;
            // A missing resource returns a null stream. The JSON string then stays empty, and an
            // empty DefaultResponse is returned.
            Stream stream = assembly.GetManifestResourceStream(GetFileName(controller));
            string jsonString = "";
            if (stream != null)
            {
                using (var reader = new StreamReader(stream))
                {
                    jsonString = reader.ReadToEnd();
                }
            }

            //* determine if single or array (JSON)
            if (!string.IsNullOrEmpty(jsonString))
            {
                // Malformed JSON throws here. Because the method is async, the exception surfaces
                // when the returned task is awaited.
                var j = JToken.Parse(jsonString);
                if (j is JArray)
                {
                    response = new DefaultResponse<T>
                    {
                        Results = JsonConvert.DeserializeObject<T[]>(jsonString)
                    };
                }
                else if (j is JObject)
                {
                    response = new DefaultResponse<T>
                    {
                        Result = JsonConvert.DeserializeObject<T>(jsonString)
                    };
                }
                else
                    response = new DefaultResponse<T>
                    {
                        Result = JsonConvert.DeserializeObject<T>(jsonString),
                        Results = null
                    };
            }

            // The task is already complete, so awaiting it continues synchronously.
            return await Task.FromResult(response);
        }

        static string GetFileName(string controller)
        {
			// For controller "Cars" this resolves to the resource
			// "RalvaRio.Core.MockData.Cars.json".
			return $"{MOCKDATA_BASE}{controller}.json";
        }
    }
}

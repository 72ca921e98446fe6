using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalvaRio.Util.Models;

namespace RalvaRio.Util.Queries
{
    /// <summary>
    /// A query whose URL is its endpoint followed by each of its set properties as a query-string
    /// parameter, those of derived queries included. Unset (null) properties are left out.
    /// </summary>
    public class BaseQuery : IQuery
    {
        public string Endpoint { get; set; }
        public int? companyId { get; set; }
        public int? childCompanyId { get; set; }
        public int? skip { get; set; }
        public int? take { get; set; }

        public virtual string BuildUrl()
        {
            var parameters = GetType().GetProperties()
                .Where(p => p.Name != nameof(Endpoint) && p.CanRead && p.GetIndexParameters().Length == 0)
                .Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(this)))
                .Where(p => p.Value != null)
                .Select(p => p.Key + "=" + Uri.EscapeDataString(Format(p.Value)))
                .ToList();
            return parameters.Any() ? Endpoint + "?" + string.Join("&", parameters) : Endpoint ?? string.Empty;
        }

        private static string Format(object value)
        {
            switch (value)
            {
                case DateTime date:
                    return date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                case bool flag:
                    return flag ? "true" : "false";
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }
    }

    /// <summary>All the states, from the States endpoint.</summary>
    public class StateQuery : BaseQuery
    {
    }
}

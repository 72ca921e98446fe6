/*
 * Static helpers grouped into nested classes: JSON-based cloning and comparison, parsing and
 * validation of typed numbers, display formatting of ZIP codes, phone numbers and SSNs, VIN
 * extraction from scanned text, URL inspection and encoding, image loading, dialogs, and an
 * auto-submitting login form for a web view. The formatters share one path:
 * StringUtility.DigitsOnly strips the input to its digits, then SubStringOrPartial cuts fixed
 * groups that are joined with hyphens. Many methods catch exceptions, log them through
 * ServiceHelper.LoggingService and return a fallback such as null, default, an empty result or the
 * input. The image, dialog and login helpers read shared app state from ServiceHelper and
 * Application.Current, which must be set up before they run.
 */
using RalvaRio.Util.Extensions;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Util.Helpers
{
    public static class UtilsHelper
    {
        /// <summary>
        /// Clones by serializing value to JSON with Json.NET and reading it back as T. Only members
        /// that Json.NET serializes survive, and reference-type members come back as new objects.
        /// Any failure is logged and default(T) is returned instead of an exception.
        /// </summary>
        public static T DeepClone<T>(T value)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
            }
            catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(DeepClone)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "create application data components")));}
            return default;
        }

        /// <summary>
        /// Uses the same JSON round trip, but reads the JSON back as a different type T, which
        /// converts between two types whose serialized member names line up. Under default Json.NET
        /// settings, members of U with no match in T are dropped. Failures are logged and return
        /// default(T).
        /// </summary>
        public static T DeepClone<U,T>(U value)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
            }
            catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(DeepClone)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "create application data components"))); }

            return default;
        }

        /// <summary>
        /// Parses a version string with fallbacks instead of throwing. "2.1.3" parses directly. A
        /// bare "7" is rejected by Version.TryParse, which needs at least a major and a minor part,
        /// and becomes 7.0 through the integer fallback. Anything else, null included, becomes 0.0.
        /// </summary>
        public static Version ParseVersion(string version)
        {
            if (Version.TryParse(version, out var result)) 
                return result;

            if (int.TryParse(version, out var majorVersion)) 
                return new Version(majorVersion, 0);

            return new Version(0,0);
        }

        /// <summary>
        /// Returns false for null or empty input without touching the regex. An exception during
        /// matching is logged and also yields false.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            var result = false;

            try
            {
                if (!string.IsNullOrEmpty(email)) {
                    result = Regex.IsMatch(email, @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);
                }
            }
            catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(IsValidEmail)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "validate the email address")));}
            return result;
        }

        /// <summary>
        /// Cuts input of five or more characters to its first five, so "12345-6789" becomes
        /// "12345". Null and shorter strings come back unchanged, and no digit check is made.
        /// </summary>
        public static string TrimZip(string zip)
        {
            if (zip?.Length > 4) {
                return zip.Substring(0, 5);
            }

            return zip;
        }

        public static class ResourceUtility
        {
            /// <summary>
            /// Looks up key in the current application's resource dictionary and casts the value
            /// directly. A value of another type raises an InvalidCastException to the caller,
            /// since nothing is caught here. Application.Current must already be set.
            /// </summary>
            public static T Get<T>(string key)
            {
                return (T)Application.Current.Resources[key];
            }
        }

        public static class IntUtility
        {
            /// <summary>
            /// Goes through ToString and int.TryParse, so any object whose text is an integer
            /// counts: 5 and "5" give true. Zero also gives true because the test is &gt;= 0. -1,
            /// "3.5" and values beyond the int range give false.
            /// </summary>
            public static bool IsPositive(object value)
            {
                if(value == null)
                {
                    return false;
                }

                var result = -1;

                if(int.TryParse(value.ToString(), out result) && result >= 0)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Rounds to an even integer, upward by default and downward when roundUp is false. Up:
            /// 3.2 has ceiling 4, already even, so the result is 4, while 4.1 has ceiling 5, odd,
            /// so the result is 6. Down: 5.9 has floor 5, odd, so the result is 4. The != 0 test
            /// also catches negative odd values, whose remainder is -1: -3.5 rounded up gives -3,
            /// then -2.
            /// </summary>
            public static int ToEven(double value, bool roundUp = true)
            {
                double result;

                if(roundUp)
                {
                    result = Math.Ceiling(value);
                    if((result % 2) != 0)
                    {
                        result = result + 1;
                    }

                    return (int)result;
                }

                result = Math.Floor(value);
                if ((result % 2) != 0)
                {
                    result = result - 1;
                }

                return (int)result;
            }

            /// <summary>
            /// Validates text typed into a whole-number field. Non-digits are stripped first, so a
            /// minus sign or decimal point is dropped: "-12" is read as 12 and "1.5" as 15. Text
            /// with no digits, or with more digits than an int holds, gives null. A value outside
            /// minValue or maxValue is replaced by the old text's value through Revert: with max
            /// 100, old "42" and new "420" return 42.
            /// </summary>
            public static int? ValidateTextChange(string oldTextValue, string newTextValue, int? minValue = null, int? maxValue = null)
            {
                if (!int.TryParse(StringUtility.DigitsOnly(newTextValue), out int result))
                {
                    return null;
                }

                if (minValue != null && result < minValue)
                {
                    return Revert(oldTextValue);
                }

                if (maxValue != null && result > maxValue)
                {
                    return Revert(oldTextValue);
                }

                return result;
            }

            /// <summary>
            /// Parses the previous text the same digits-only way. If that text holds no usable
            /// number, the result is null rather than the rejected value.
            /// </summary>
            private static int? Revert(string oldTextValue)
            {
                if (int.TryParse(StringUtility.DigitsOnly(oldTextValue), out int result))
                {
                    return result;
                }

                return null;
            }
        }

        public static class DecimalUtility
        {
            /// <summary>
            /// Runs the same test as IntUtility.IsPositive but with decimal.TryParse, so "0.5" and
            /// 2.75m pass and zero counts as positive. Parsing follows the current culture.
            /// </summary>
            public static bool IsPositive(object value)
            {
                if (value == null)
                {
                    return false;
                }

                var result = -1m;

                if(decimal.TryParse(value.ToString(), out result) && result >= 0)
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Works like the int check with two differences. The text is parsed as typed, keeping
            /// its sign and decimal separator. Unparsable text returns the old value through Revert
            /// instead of null. Only blank text yields null outright. Example with min 0 and old
            /// "1.5": new "1.5x" returns 1.5, and new "-2" also returns 1.5.
            /// </summary>
            public static decimal? ValidateTextChange(string oldTextValue, string newTextValue, decimal? minValue = null, decimal? maxValue = null)
            {
                if (string.IsNullOrWhiteSpace(newTextValue))
                {
                    return null;
                };

                if (!decimal.TryParse(newTextValue, out decimal result))
                {
                    return Revert(oldTextValue);
                }

                if (minValue != null && result < minValue)
                {
                    return Revert(oldTextValue);
                }

                if (maxValue != null && result > maxValue)
                {
                    return Revert(oldTextValue);
                }

                return result;
            }

            /// <summary>
            /// Falls back to the old text parsed as a decimal, or to null when that text does not
            /// parse.
            /// </summary>
            private static decimal? Revert(string oldTextValue)
            {
                if (decimal.TryParse(oldTextValue, out decimal result))
                {
                    return result;
                }

                return null;
            }
        }

        public static class ObjectUtility
        {
            /// <summary>
            /// Compares objects by their serialized JSON text, so two distinct objects with equal
            /// member values are equal. Two nulls both serialize to "null" and match. When
            /// caseSensitive is false, the entire JSON is compared ignoring case, member names
            /// included, so string values "Ab" and "ab" count as equal.
            /// </summary>
            public static bool IsEqual(object objA, object objB, bool caseSensitive = true)
            {
                var objectA = JsonConvert.SerializeObject(objA);
                var objectB = JsonConvert.SerializeObject(objB);
                var stringCompareType = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

                return string.Equals(objectA, objectB, stringCompareType);
            }
        }

        public static class StringUtility
        {
            /// <summary>
            /// Holds the result for both ToBase64 and FromBase64. When conversion throws, Success
            /// stays false and Data stays null, so Success is the flag to check before using Data.
            /// </summary>
            public class Base64ConversionResult
            {
                public string Data;
                /// <summary>
                /// Holds the byte count, not the character count: ToBase64 of "é" reports 2,
                /// because UTF-8 encodes it in two bytes.
                /// </summary>
                public int FileSize;
                public bool Success;
            }

            /// <summary>
            /// Returns the first argument that is neither null nor empty, or null when there is
            /// none. Whitespace counts as a value here, so ("", " ", "a") returns " ".
            /// </summary>
            public static string IsNullOrEmptyCoalescing(params string[] list)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    if (!string.IsNullOrEmpty(list[i]))
                    {
                        return list[i];
                    }
                }

                return null;
            }

            /// <summary>
            /// Works like the method above but also skips whitespace-only strings, so ("", " ",
            /// "a") returns "a".
            /// </summary>
            public static string IsNullOrWhiteSpaceCoalescing(params string[] list)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    if (!string.IsNullOrWhiteSpace(list[i]))
                    {
                        return list[i];
                    }
                }

                return null;
            }

            /// <summary>
            /// Keeps only the ASCII digits 0-9, so "(555) 123-4567" becomes "5551234567". Blank
            /// input, or input with no digits at all, returns emptyValue. The formatters below rely
            /// on this to accept input typed with any punctuation.
            /// </summary>
            public static string DigitsOnly(string text, string emptyValue = "")
            {
                if(string.IsNullOrWhiteSpace(text))
                {
                    return emptyValue;
                }

                var digitsOnly = Regex.Replace(text, @"[^0-9]", "");
                if (string.IsNullOrEmpty(digitsOnly))
                {
                    return emptyValue;
                }

                return digitsOnly;
            }

            /// <summary>
            /// Takes a substring that is clamped, rather than throwing, when the range runs past
            /// the end. ("12345678", 5, 4) takes min(8-5, 4) = 3 characters and returns "678".
            /// Empty input, or a start at or beyond the end, returns emptyValue. A negative start
            /// or length still reaches Substring, whose exception is logged before emptyValue is
            /// returned.
            /// </summary>
            public static string SubStringOrPartial(string value, int startIndex, int length, string emptyValue = "")
            {
                try
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        return emptyValue;
                    }

                    if (startIndex >= value.Length)
                    {
                        return emptyValue;
                    }

                    var max = Math.Min(value.Length - startIndex, length);
                    return value.Substring(startIndex, max);
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(SubStringOrPartial)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the sub-string")));}

                return emptyValue;
            }

            /// <summary>
            /// Builds the regex on each call and returns the replaced text. An invalid pattern or
            /// null input throws inside the try, is logged, and null is returned.
            /// </summary>
            public static string RegexReplace(string input, string pattern, string replacement, RegexOptions options = RegexOptions.None)
            {
                string result = null;

                try
                {
                    var regex = new Regex(pattern, options);
                    result = regex.Replace(input, replacement);
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(RegexReplace)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "use regex to replace a string pattern")));}

                return result;
            }

            /// <summary>
            /// Joins the entries with ", ", so ["a","b"] becomes "a, b". A null or empty list gives
            /// an empty string rather than null.
            /// </summary>
            public static string ToCommaSeparated(List<string> list)
            {
                if (list?.Any() != true)
                    return string.Empty;

                return string.Join(", ", list.Select(s => s).ToArray());
            }

            /// <summary>
            /// Encodes the UTF-8 bytes of value as base64 and records how many bytes there were. A
            /// null value makes GetBytes throw; the error is logged and the result comes back with
            /// Success false.
            /// </summary>
            public static Base64ConversionResult ToBase64(string value)
            {
                var result = new Base64ConversionResult();

                try
                {
                    var bytes = new UTF8Encoding().GetBytes(value);

                    result.FileSize = bytes.Length;
                    result.Data = Convert.ToBase64String(bytes);
                    result.Success = true;
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(ToBase64)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "convert the string to base64 string")));}

                return result;
            }

            /// <summary>
            /// Reverses ToBase64, and FileSize holds the decoded byte count. Text that is not valid
            /// base64 makes FromBase64String throw a FormatException, which is logged and leaves
            /// Success false.
            /// </summary>
            public static Base64ConversionResult FromBase64(string value)
            {
                var result = new Base64ConversionResult();

                try
                {
                    var encoding = new UTF8Encoding();
                    var bytes = Convert.FromBase64String(value);

                    result.FileSize = bytes.Length;
                    result.Data = encoding.GetString(bytes, 0, bytes.Length);
                    result.Success = true;
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(FromBase64)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "convert from base64 string")));}

                return result;
            }

            /// <summary>
            /// Strips script elements and stylesheet-link markup using non-greedy patterns; (?s)
            /// lets a match span line breaks. Paired forms are removed before the self-closing and
            /// bare-tag forms, so a whole element and its content go at once. In the reverse order,
            /// the bare &lt;link ...&gt; pattern would remove only opening tags and leave content
            /// behind. A null value throws to the caller.
            /// </summary>
            public static string HtmlMarkupOnly(string value, bool removeStyleSheets = false)
            {
                var regexScriptA = new Regex(@"(?s)<script.*?</script>");
                var result = regexScriptA.Replace(value, string.Empty);

                var regexScriptB = new Regex(@"(?s)<script.*?/>");
                result = regexScriptB.Replace(result, string.Empty);

                var regexLinkA = new Regex(@"(?s)<link.*?</link>");
                result = regexLinkA.Replace(result, string.Empty);

                var regexLinkB = new Regex(@"(?s)<link.*?/>");
                result = regexLinkB.Replace(result, string.Empty);

                var regexLinkC = new Regex(@"(?s)<link.*?>");
                result = regexLinkC.Replace(result, string.Empty);

                return result;
            }

            public static string JavascriptStringDecode(string value, bool printablesOnly = true)
            {
                try
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        return value;
                    }

                    var regex = new Regex(@"\\u(?<Value>[a-zA-Z0-9]{1,4})");

                    var result = Regex.Unescape(value);
                    result = regex.Replace(result, (m) =>
                    {
                        return ((char)int.Parse(m.Groups["Value"].Value, System.Globalization.NumberStyles.HexNumber)).ToString();
                    });

                    // Filtering runs after both decoding passes, so control characters produced by
                    // the escapes are dropped too. The Trim that follows removes surrounding
                    // whitespace.
                    if (printablesOnly)
                    {
                        result = PrintablesOnly(result);
                    }

                    result = result.Trim();

                    return result;
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(JavascriptStringDecode)), showAlert: false, appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "decode the javascript string")));}

                return value;
            }

            public static string JavascriptStringDecodeHtml(string value, bool trimQuotes = true)
            {
                try
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        return value;
                    }

                    var result = Regex.Unescape(value);
                    result = result.Replace(@"\u0003C", "<").Trim();

                    if (trimQuotes)
                    {
                        result = result.Trim('\"');
                    }

                    return result;
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(JavascriptStringDecodeHtml)), showAlert: false, appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "decode the javascript string to html")));}

                return value;
            }

            /// <summary>
            /// Keeps letters, digits, punctuation and whitespace and drops everything else. That
            /// removes control characters and also symbols such as '$', '+', '&lt;' and '&gt;',
            /// which .NET classes as symbols rather than punctuation, so "a$b" becomes "ab". Null
            /// and empty strings come back as given.
            /// </summary>
            public static string PrintablesOnly(string value)
            {
                if (string.IsNullOrEmpty(value))
                {
                    return value;
                }

                return new string(value.ToCharArray().Where(c => Char.IsLetter(c) || char.IsDigit(c) || Char.IsPunctuation(c) || Char.IsWhiteSpace(c)).ToArray());
            }
        }

        public static class EnumUtility
        {
            /// <summary>
            /// Parses with Enum.TryParse and falls back to defaultValue. TryParse also accepts
            /// numeric text, so "2" yields the member with value 2, or an undefined value 2 if no
            /// such member exists, rather than the default.
            /// </summary>
            public static T ToEnum<T>(string stringValue, T defaultValue, bool ignoreCase = false)
                where T : struct
            {
                var result = defaultValue;

                if (Enum.TryParse(stringValue, ignoreCase, out result))
                {
                    return result;
                }

                return defaultValue;
            }

            /// <summary>
            /// Finds the member whose DescriptionAttribute text equals desc, ignoring case, trying
            /// members in the order Enum.GetValues returns them; the first match wins when
            /// descriptions repeat. Members without the attribute have a null description and never
            /// match. Null or empty desc, or no match, returns defaultValue.
            /// </summary>
            public static T FromDescription<T>(string desc, T defaultValue)
                where T : struct
            {
                if (string.IsNullOrEmpty(desc))
                {
                    return defaultValue;
                }

                foreach (T value in Enum.GetValues(typeof(T)))
                {
                    // value as Enum boxes the struct so GetDescription can read its attribute. For
                    // a T that is not an enum, Enum.GetValues has already thrown before this
                    // point.
                    if (desc.Equals(GetDescription(value as Enum), StringComparison.OrdinalIgnoreCase))
                    {
                        return value;
                    }
                }

                return defaultValue;
            }

            public static string GetDescription(Enum enumValue)
            {
                // Reads the project's own DescriptionAttribute, not the System.ComponentModel one,
                // through the GetAttribute extension. The ?. yields null when no attribute comes
                // back.
                return enumValue.GetAttribute<Util.CustomAttributes.EnumAttributes.DescriptionAttribute>()?.Description;
            }
        }
        
        public static class ColorUtility
        {
            /// <summary>
            /// Xamarin.Forms Color holds each channel as a double from 0 to 1, so each is scaled by
            /// 255 and truncated. The string puts alpha first, as #AARRGGBB. Opaque orange (1, 0.5,
            /// 0, 1) gives R 255, G 127 (127.5 truncated), B 0 and A 255, so "#FFFF7F00".
            /// </summary>
            public static string ToHex(Color color)
            {
                int red = (int)(color.R * 255);
                int green = (int)(color.G * 255);
                int blue = (int)(color.B * 255);
                int alpha = (int)(color.A * 255);
                
                return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", alpha, red, green, blue);
            }
        }

        public static class ZipUtility
        {
            /// <summary>
            /// Ignores oldValue and simply reformats whatever was typed through DisplayText.
            /// </summary>
            public static string ValidateTextChange(string oldValue, string newValue)
            {
                return DisplayText(newValue);
            }

            /// <summary>
            /// Accepts exactly "12345" or "12345-6789". The hyphenated form is tried first, and the
            /// five-digit form only if that fails. Blank input is invalid.
            /// </summary>
            public static bool IsValidDisplayText(string zip)
            {
                if (string.IsNullOrWhiteSpace(zip))
                {
                    return false;
                }

                var regex = new Regex(@"^[0-9]{5}-[0-9]{4}$", RegexOptions.IgnoreCase);
                var matches = regex.IsMatch(zip);
                if (!matches)
                {
                    regex = new Regex(@"^[0-9]{5}$", RegexOptions.IgnoreCase);
                    matches = regex.IsMatch(zip);
                }

                return matches;
            }

            /// <summary>
            /// Rebuilds the ZIP display form from the input's digits: the first five, a hyphen,
            /// then up to four more, with stray hyphens trimmed. "123456789" gives "12345-6789" and
            /// "123456" gives "12345-6". "123" gives "123", because the trailing hyphen of "123-"
            /// is trimmed. Digits past the ninth are dropped.
            /// </summary>
            public static string DisplayText(string zip)
            {
                if (string.IsNullOrWhiteSpace(zip))
                {
                    return string.Empty;
                }

                var zipDigitsOnly = StringUtility.DigitsOnly(zip);
                return (StringUtility.SubStringOrPartial(zipDigitsOnly, 0, 5) + "-" + StringUtility.SubStringOrPartial(zipDigitsOnly, 5, 4)).Trim('-');
            }

            /// <summary>
            /// Trims whitespace, then hyphens at either end, so " 12345- " becomes "12345". Blank
            /// input, or input made only of hyphens, returns emptyValue.
            /// </summary>
            public static string Trim(string zip, string emptyValue = "")
            {
                if(string.IsNullOrWhiteSpace(zip))
                {
                    return emptyValue;
                }

                var result = zip.Trim().Trim('-');
                if (string.IsNullOrEmpty(result))
                {
                    return emptyValue;
                }

                return result;
            }
        }

        public static class PhoneUtility
        {
            /// <summary>
            /// Ignores the old value, as the ZIP version does, and reformats the new text.
            /// </summary>
            public static string ValidateTextChange(string oldValue, string newValue)
            {
                return DisplayText(newValue);
            }

            /// <summary>
            /// Accepts only the full dashed form 555-123-4567; bare digits or parentheses fail.
            /// </summary>
            public static bool IsValidDisplayText(string phone)
            {
                if (string.IsNullOrWhiteSpace(phone))
                {
                    return false;
                }

                var regex = new Regex(@"^[0-9]{3}-[0-9]{3}-[0-9]{4}$", RegexOptions.IgnoreCase);
                return regex.IsMatch(phone);
            }

            /// <summary>
            /// Slices the digits into groups of 3, 3 and 4 joined by hyphens, trimming hyphens left
            /// by empty groups. "5551234567" gives "555-123-4567", and "5551" gives "555-1" (from
            /// "555-1-"). An eleventh digit is dropped.
            /// </summary>
            public static string DisplayText(string phone)
            {
                if (string.IsNullOrWhiteSpace(phone))
                {
                    return string.Empty;
                }

                var phoneDigitsOnly = StringUtility.DigitsOnly(phone);
                return (StringUtility.SubStringOrPartial(phoneDigitsOnly, 0, 3) + "-" + StringUtility.SubStringOrPartial(phoneDigitsOnly, 3, 3) + "-" + StringUtility.SubStringOrPartial(phoneDigitsOnly, 6, 4)).Trim('-');
            }

            /// <summary>
            /// Returns the first three digits. emptyValue is used only for blank input; input with
            /// no digits yields an empty string from the helper defaults.
            /// </summary>
            public static string AreaCode(string phone, string emptyValue = "")
            {
                if (string.IsNullOrWhiteSpace(phone))
                {
                    return emptyValue;
                }

                return StringUtility.SubStringOrPartial(StringUtility.DigitsOnly(phone), 0, 3);
            }

            /// <summary>
            /// Returns the digits after the area code in the form "123-4567". Partial input gives
            /// partial groups, such as "123-4".
            /// </summary>
            public static string LocalPhone(string phone, string emptyValue = "")
            {
                if (string.IsNullOrWhiteSpace(phone))
                {
                    return emptyValue;
                }

                var phoneDigitsOnly = StringUtility.DigitsOnly(phone);
                return (StringUtility.SubStringOrPartial(phoneDigitsOnly, 3, 3) + "-" + StringUtility.SubStringOrPartial(phoneDigitsOnly, 6, 4)).Trim('-');
            }
        }

        public static class SSNUtility
        {
            /// <summary>
            /// Ignores the old value and reformats the new text unmasked.
            /// </summary>
            public static string ValidateTextChange(string oldValue, string newValue)
            {
                return DisplayText(newValue);
            }

            /// <summary>
            /// isMasked selects which pattern applies. Unmasked text must look like 123-45-6789,
            /// and masked text like ***-**-6789 with real last four digits.
            /// </summary>
            public static bool IsValidDisplayText(string ssn, bool isMasked)
            {
                if (string.IsNullOrWhiteSpace(ssn))
                {
                    return false;
                }

                var regex = new Regex(@"^[0-9]{3}-[0-9]{2}-[0-9]{4}$", RegexOptions.IgnoreCase);
                if (isMasked)
                {
                    regex = new Regex(@"^[*]{3}-[*]{2}-[0-9]{4}$", RegexOptions.IgnoreCase);
                }

                return regex.IsMatch(ssn);
            }

            /// <summary>
            /// Returns true only for the masked display form, such as "***-**-6789".
            /// </summary>
            public static bool IsMaskedDisplayText(string ssn)
            {
                if (string.IsNullOrWhiteSpace(ssn))
                {
                    return false;
                }

                var regex = new Regex(@"^[*]{3}-[*]{2}-[0-9]{4}$", RegexOptions.IgnoreCase);
                return regex.IsMatch(ssn);
            }

            /// <summary>
            /// Formats the digits as 3-2-4 groups: "123456789" gives "123-45-6789" and "1234" gives
            /// "123-4". With mask, asterisks replace the first five digits and the last four are
            /// taken from digit index 5, so nine digits give "***-**-6789". With five or fewer
            /// digits that slice is empty, and the trim leaves "***-**".
            /// </summary>
            public static string DisplayText(string ssn, bool mask=false)
            {
                if (string.IsNullOrWhiteSpace(ssn))
                {
                    return string.Empty;
                }

                var ssnDigitsOnly = StringUtility.DigitsOnly(ssn);
                var result = string.Empty;
                if (mask)
                {
                    result = "***-**-" + StringUtility.SubStringOrPartial(ssnDigitsOnly, 5, 4);
                }
                else
                {
                    result = StringUtility.SubStringOrPartial(ssnDigitsOnly, 0, 3) + "-" + StringUtility.SubStringOrPartial(ssnDigitsOnly, 3, 2) + "-" + StringUtility.SubStringOrPartial(ssnDigitsOnly, 5, 4);
                }

                result = result.Trim('-');

                return result;
            }
        }

        public static class VinUtility
        {
            public static string Parse(string vin)
            {
                try
                {
                    // This function allows certain bar code scanners to 
                    // be used as opposed to just manual entry.
                    // This gets around extra characters that can be 
                    // encoded in the bar codes.

                    // This is more successful than just using a regular expression.  
                    // The regular exp catches too much since it scans the barcode across.
                    // What is done is check to see if we find 17 in a row that is VIN 
                    // compliant.

                    if (string.IsNullOrWhiteSpace(vin))
                    {
                        // Blank input returns null. Trimmed input of 17 characters or fewer is
                        // returned as it is, without checking its characters; only longer scans
                        // are searched.
                        return null;
                    }

                    var normalizedVin = vin.Trim();

                    if (normalizedVin.Length <= 17)
                    {
                        return normalizedVin;
                    }

                    //regular expression to check for chars 'A' thru 'Z' and numbers 0-9 and not I, O, or Q
                    var pattern = @"[A-HJ-NPR-Z0-9]{17}";
                    // The search runs case-sensitively over the untrimmed input and takes the
                    // first run of 17 allowed characters. In "*1ABCDEFGH12345678*" it picks the
                    // middle 17 characters; lowercase letters do not match.
                    var matches = Regex.Match(vin, pattern);
                    if (matches.Success)
                    {
                        normalizedVin = matches.Value;
                        return normalizedVin;
                    }

                    // VIN did not parse successfully
                    var err = new Exception($"VIN {normalizedVin} could not be parsed successfully using regex pattern {pattern}.");
                    // No 17-character run was found. The failure is logged without an alert, and
                    // the method falls through to return null.
                    ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(err, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(Parse)), showAlert: false, appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "parse the VIN")));
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(Parse)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "parse the VIN")));}
                return null;
            }
        }

        public static class UriUtils
        {
            /// <summary>
            /// Scheme names are compared by their ToString text ignoring case, so Http matches
            /// "http" and MailTo matches "mailto".
            /// </summary>
            public enum UriSchemes
            {
                File,
                Http,
                Https,
                MailTo,
                Tel
            }

            /// <summary>
            /// Placeholders that Base64UrlEncode swaps in for the base64 characters '+', '/' and
            /// '=', and that Base64UrlDecode swaps back. Those three characters otherwise carry
            /// meaning in URLs and query strings.
            /// </summary>
            public struct Base64Tags
            {
                public const string EqualsSign = "||EQLS||";
                public const string PlusSign = "||PLUS||";
                public const string ForwardSlash = "||FWSLH||";
            }

            public static string GetExtension(string url, string schemeDelimiter = "://")
            {
                if (!IsValid(url))
                {
                    return null;
                }

                var uri = new Uri(url);
                var path = Path.GetExtension(uri.Scheme + schemeDelimiter + uri.Authority + uri.AbsolutePath);
                return path?.ToLower();
            }
            /// <summary>
            /// Checks the lowercased extension from GetExtension against the list, so "photo.JPG"
            /// counts as an image. URLs that are not http(s), and paths without an extension, do
            /// not.
            /// </summary>
            public static bool IsImage(string url)
            {
                if (!IsValid(url))
                {
                    return false;
                }

                var imageExtensions = new List<string>()
                {
                    ".jpg",
                    ".jpeg",
                    ".png",
                    ".gif",
                    ".tif",
                    ".tiff",
                    ".bmp",
                    ".svg"
                };
                
                var ext = GetExtension(url, "://");
                return imageExtensions.Contains(ext);
            }

            /// <summary>
            /// ext must include the leading dot, since Path.GetExtension returns it that way:
            /// ".pdf" can match, while "pdf" never does. The comparison ignores case.
            /// </summary>
            public static bool IsFileType(string url, string ext)
            {
                if (!IsValid(url))
                {
                    return false;
                }

                var extension = GetExtension(url, "://");

                if (string.IsNullOrEmpty(extension))
                {
                    return false;
                }

                return extension.Equals(ext, StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// Applies the default check: the URL must be absolute, well-formed and use http or
            /// https.
            /// </summary>
            public static bool IsValid(string url)
            {
                return IsValid(url, new List<UriSchemes>() { UriSchemes.Http, UriSchemes.Https });
            }

            /// <summary>
            /// Treats url as encoded when URL-decoding changes it, that is, when it holds a %xx
            /// sequence or a '+', which decodes to a space. So "a+b" counts as encoded and a plain
            /// "a b" does not.
            /// </summary>
            public static bool IsEncoded(string url)
            {
                if(string.IsNullOrEmpty(url))
                {
                    return false;
                }

                var decodedUrl = WebUtility.UrlDecode(url);
                return !url.Equals(decodedUrl, StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// Skips text that already looks encoded, so a second call does not double-encode "%20"
            /// into "%2520". Otherwise it encodes, with spaces becoming '+'.
            /// </summary>
            public static string Encode(string url)
            {
                if(IsEncoded(url))
                {
                    return url;
                }

                return WebUtility.UrlEncode(url);
            }

            /// <summary>
            /// A null supportedSchemes list accepts any well-formed absolute URL. An empty list
            /// accepts none, because the loop finds no match and control reaches the final false.
            /// Parsing errors are logged without an alert and give false.
            /// </summary>
            public static bool IsValid(string url, List<UriSchemes> supportedSchemes)
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(url))
                    {
                        return false;
                    }

                    if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
                    {
                        return false;
                    }

                    if(supportedSchemes == null)
                    {
                        return true;
                    }

                    var uri = new Uri(url);
                    foreach (var scheme in supportedSchemes)
                    {
                        if (uri.Scheme.Equals(scheme.ToString(), StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(IsValid)), showAlert: false, appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "validate the url")));}
                return false;
            }

            public static string GetController(string url)
            {
                string result = null;

                try
                {
                    if (string.IsNullOrEmpty(url))
                    {
                        return null;
                    }

                    int startIndex = url.LastIndexOf("/", StringComparison.OrdinalIgnoreCase);
                    if (startIndex < 0)
                    {
                        return null;
                    }

                    int length = url.Length - startIndex - 1;
                    int queryIndex = url.IndexOf("?", StringComparison.OrdinalIgnoreCase);
                    if (queryIndex >= 0)
                    {
                        if (startIndex > queryIndex)
                        {
                            startIndex = url.Substring(0, queryIndex).LastIndexOf("/", StringComparison.OrdinalIgnoreCase);
                        }

                        // The length runs from just after the slash up to the '?'. Without a
                        // query, the length computed above takes the rest of the string.
                        length = queryIndex - startIndex - 1;
                    }

                    result = url.Substring(startIndex + 1, length);
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(GetController)), showAlert: false, appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the controller from the url")));}

                return result;
            }

            /// <summary>
            /// Returns Uri.Query, which keeps the leading '?' and is empty when there is no query.
            /// A relative or malformed URL makes the Uri constructor throw; the error is logged and
            /// null is returned.
            /// </summary>
            public static string GetQueryString(string url)
            {
                string result = null;

                try
                {
                    if (string.IsNullOrEmpty(url))
                    {
                        return null;
                    }

                    var uri = new Uri(url);
                    result = uri.Query;
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(GetQueryString)), showAlert: false, appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the querystring from the url")));}

                return result;
            }

            /// <summary>
            /// Returns url unchanged.
            /// </summary>
            public static string ToCurrentEnvironment(string url) 
            {
                return url;
            }

            /// <summary>
            /// Replaces each '+', '/' and '=' with its Base64Tags placeholder so base64 text can
            /// travel inside a URL. "ab+c/d==" becomes "ab||PLUS||c||FWSLH||d||EQLS||||EQLS||".
            /// Null or empty input returns null, not the input.
            /// </summary>
            public static string Base64UrlEncode(string url) 
            {
                try
                {
                    if (!string.IsNullOrEmpty(url))
                    {
                        url = url.Replace("+", Base64Tags.PlusSign)
                            .Replace("/", Base64Tags.ForwardSlash)
                            .Replace("=", Base64Tags.EqualsSign);

                       return url;
                    }
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(Base64UrlEncode)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "encode the base64 url")));}

                return null;
            }

            /// <summary>
            /// Reverses Base64UrlEncode. The placeholders use only letters and '|', so the
            /// replacements never collide, and the round trip returns the original text as long as
            /// that text held no placeholder itself. Null or empty input returns null.
            /// </summary>
            public static string Base64UrlDecode(string url)
            {
                try
                {
                    if (!string.IsNullOrEmpty(url))
                    {
                        url = url.Replace(Base64Tags.PlusSign, "+")
                            .Replace(Base64Tags.ForwardSlash, "/")
                            .Replace(Base64Tags.EqualsSign, "=");

                        return url;
                    }
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(Base64UrlDecode)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "decode the base64 url")));}

                return null;
            }
        }

        public static class HttpUtility
        {
            public static Dictionary<string, string> ParseQueryString(Uri uri)
            {
                var result = new Dictionary<string, string>();

                try
                {
                    // Splits uri.Query into unescaped key/value pairs. Skipping past the '?' also
                    // works on an empty query, where IndexOf returns -1 and the whole empty string
                    // is kept. Pieces without exactly one '=' are dropped, so "a=1&flag&b=x=y"
                    // yields only a=1. A repeated key makes ToDictionary throw; the error is
                    // logged and the empty dictionary created above is returned.
                    // UnescapeDataString leaves '+' as it is.
                    result =
                        uri.Query.Substring(uri.Query.IndexOf('?') + 1)
                        .Split('&')
                        .Select(o => o.Split('='))
                        .Where(items => items.Count() == 2)
                        .ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => Uri.UnescapeDataString(pair[1]));
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(ParseQueryString)), appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "parse the querystring parameters of the uri")));}

                return result;
            }
        }

        public static class ImageUtility
        {
            /// <summary>
            /// Converts a base64 image string to an ImageSource.
            /// </summary>
            /// <param name="base64"></param>
            /// <param name="allowStreaming">When set to true, the stream will be passed from memory.  This should be done when the image is only displayed.  When set to false, the file will be saved to local storage and the path will be passed.  This should be done when the image is to be used to generate a pdf.  HTML images cannot be loaded from the memory stream.</param>
            /// <returns></returns>
            public static ImageSource GetFromBase64(string base64, bool allowStreaming = true)
            {
                ImageSource source = null;

                try
                {
                    if (!string.IsNullOrEmpty(base64))
                    {
                        if (allowStreaming) 
                        {
                            // In streaming mode the base64 text is decoded inside the factory,
                            // which Xamarin.Forms calls when it loads the image. Each call of the
                            // factory decodes anew into a fresh MemoryStream, and a decoding error
                            // surfaces at load time, outside this try.
                            source = ImageSource.FromStream(() =>
                            {
                                return new MemoryStream(Convert.FromBase64String(base64));
                            });
                        } 
                        else
                        {
                            // The pdf conversion engine (UniPDF) is loading webview HTML content inside a non-webview.
                            // In order for the images to load in the footer/header content, they have to be saved to local storage and loaded using a local file path
                            var bytes = Convert.FromBase64String(base64);
                            // Each call writes a new file under the app's temp storage path, named
                            // by a fresh GUID and with no extension. Decoding or writing errors
                            // here are caught and logged, leaving source null.
                            var outputLocalFilePath = Path.Combine(ServiceHelper.AppService.TempStoragePath, $"{Guid.NewGuid()}");

                            ServiceHelper.FileService.WriteAllBytes(outputLocalFilePath, bytes);
                            source = ImageSource.FromFile(outputLocalFilePath);
                        }
                    }
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(GetFromBase64)), showAlert: false));}

                return source;
            }

            /// <summary>
            /// Runs the work on a thread-pool task and returns at once. The result arrives only
            /// through callback, which runs on the main thread and receives null when anything
            /// failed, including a null remoteUri.
            /// </summary>
            public static void GetFromRemoteUri(Uri remoteUri, Action<ImageSource> callback, bool overwrite= false, string downloadFilePath = null, TimeSpan? cacheValidity = null)
            {
                Task.Run(async () =>
                {
                    ImageSource result = null;

                    try
                    {
                        var remoteUrl = remoteUri.ToString();
                        var fileExtension = Path.GetExtension(remoteUrl);
                        if (string.IsNullOrEmpty(downloadFilePath))
                        {
                            // Without a given path, a fresh GUID-named file in temp storage is
                            // used, and that file never exists yet. The cache checks below
                            // therefore matter only when the caller passes a stable
                            // downloadFilePath.
                            downloadFilePath = Path.Combine(ServiceHelper.AppService.TempStoragePath, $"{Guid.NewGuid()}{fileExtension}");
                        }
                        
                        var downloadFile = overwrite || !File.Exists(downloadFilePath);
                        // An existing file is reused unless overwrite is set or the file is older
                        // than cacheValidity. With a one-hour validity, a file last written ninety
                        // minutes ago is fetched again. Times are compared in local time.
                        if (!downloadFile && cacheValidity != null)
                        {
                            var fileInfo = new FileInfo(downloadFilePath);
                            if(fileInfo.LastWriteTime.Add(cacheValidity.Value) < DateTime.Now)
                            {
                                downloadFile = true;
                            }
                        }

                        if (downloadFile)
                        {
                            
                            // Fetches the bytes with the shared HttpClient from ClientService and
                            // writes them over the target path before the image source is built
                            // from that file.
                            var bytes = await ServiceHelper.ClientService.httpClient.GetByteArrayAsync(remoteUrl);
                            ServiceHelper.FileService.WriteAllBytes(downloadFilePath, bytes);
                        }

                        result = ImageSource.FromFile(downloadFilePath);
                    }
                    catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(GetFromRemoteUri)), showAlert: false));}
                    finally
                    {
                        // Calling from finally makes the callback fire once, whether the download
                        // succeeded or threw.
                        ThreadHelper.InvokeOnMainThread(() =>
                        {
                            callback?.Invoke(result);
                        });
                    }
                });
            }
        }

        public static class PageUtility
        {
            public const string ActionSheetDefaultCancelOption = "Cancel";

            /// <summary>
            /// Returns null without showing anything when options is null or empty. Otherwise it
            /// shows the sheet on the main page and returns the text of the chosen button, cancel
            /// and destruction included.
            /// </summary>
            public static async Task<string> DisplayActionSheet(string title, List<string> options, string cancel= ActionSheetDefaultCancelOption, string destruction = null)
            {
                if (options?.Any() != true)
                {
                    return null;
                }

                // On iOS tablets the cancel text is also added as an ordinary option. The caller's
                // list object itself gains that entry.
                if(!string.IsNullOrEmpty(cancel) && Device.RuntimePlatform == "iOS" && Device.Idiom == TargetIdiom.Tablet)
                {
                    options.Add(cancel);
                }

                return await Application.Current.MainPage.DisplayActionSheet(title, cancel, destruction, options.ToArray());
            }

            /// <summary>
            /// Shows an alert with OK and CANCEL buttons. Once the user answers, it passes true for
            /// OK or false for CANCEL to callback.
            /// </summary>
            public static async Task DisplayConfirmation(string title, string message, Action<bool> callback)
            {
                var confirmed = await Application.Current.MainPage.DisplayAlert(title, message, "OK", "CANCEL");
                callback.Invoke(confirmed);
            }
        }

        public static class WebViewUtility
        {
            /// <summary>
            /// Wraps the auto-submitting login form from GetCRMLoginForm in an HTML source, so a
            /// web view that loads it posts the login form together with returnUrl.
            /// </summary>
            public static WebViewSource GetCRMPageSource(string returnUrl, bool requiresChildCompanyContext = true)
            {
                return new HtmlWebViewSource()
                {
                    Html = GetCRMLoginForm(returnUrl, requiresChildCompanyContext)
                };
            }

            /// <summary>
            /// The plain form joins CRMBaseUrl and relativeUrl directly, so one of them must supply
            /// the separating slash. With autoLogin, the relative URL is URL-encoded and appended
            /// as a returnURL parameter with '&amp;', which assumes CRMLoginUrl already carries a
            /// query string.
            /// </summary>
            public static string GetCRMUrl(string relativeUrl, bool autoLogin = false)
            {
                var result = ServiceHelper.ClientService.CRMBaseUrl + relativeUrl;

                if (autoLogin)
                {
                    var encodedRelativeUrl = WebUtility.UrlEncode(relativeUrl);
                    result = ServiceHelper.ClientService.CRMLoginUrl + "&returnURL=" + encodedRelativeUrl;
                }

                return result;
            }

            /// <summary>
            /// Builds an HTML form of hidden fields plus a script that submits it on load, posting
            /// to CRMLoginBaseUrl. Values are HTML-encoded because they sit inside single-quoted
            /// attributes. A null value concatenates as an empty attribute.
            /// </summary>
            public static string GetCRMLoginForm(string returnUrl, bool requiresChildCompanyContext = true)
            {
                // When the user is working under a child company other than the original one,
                // returnUrl is routed through the company-switch page, with "../" prefixed to the
                // original return path.
                if (requiresChildCompanyContext && ServiceHelper.ClientService.CurrentUser.CurrentChildCompanyId != ServiceHelper.ClientService.CurrentUser.OriginalChildCompanyId)
                {
                    returnUrl = $"admin/switchcompany1.asp?id={ServiceHelper.ClientService.CurrentUser.CurrentChildCompanyId}&returnUrl=../{returnUrl}";
                }

                // With SSO login only the token is sent, and the user and password fields stay
                // empty. Without SSO the stored user name and password are sent, and the token
                // field stays empty.
                var user = !ServiceHelper.NavigationService.IsUsingSsoLogin ? WebUtility.HtmlEncode(ServiceHelper.ClientService.CurrentUser.UserName) : null;
                var password = !ServiceHelper.NavigationService.IsUsingSsoLogin ? WebUtility.HtmlEncode(ServiceHelper.ClientService.CurrentUser.Password) : null;
                var ssoAuthToken = ServiceHelper.NavigationService.IsUsingSsoLogin ? WebUtility.HtmlEncode(ServiceHelper.ClientService.CurrentUser.SSOAuthToken) : null;
                // Encode leaves an already encoded returnUrl alone, so a value carrying %xx
                // sequences is not encoded twice.
                var encodedReturnUrl = UtilsHelper.UriUtils.Encode(returnUrl);

                return @"
                    <form name='standaloneconnect' action='" + ServiceHelper.ClientService.CRMLoginBaseUrl + @"' method='POST'>
                        <input type='hidden' name='Submitted' value='True'>
                        <input type='hidden' name='User' value='"+user+@"'>
                        <input type='hidden' name='Password' value='" + password + @"'>
                        <input type='hidden' name='authtoken' value='" + ssoAuthToken + @"'>
                        <input type='hidden' name='returnurl' value='" + encodedReturnUrl + @"'>
                        <input type='hidden' name='chkUseSSL' value='True'>
                        <input type='hidden' name='bStay' value='True'>
                        <input type='hidden' name='newlogin' value='False'>
                    </form>
                    <script language='JavaScript'>document.standaloneconnect.submit();</script>";
            }

            public static string GetImageViewerHtml(string imageUrl)
            {
                try
                {
                    // Loads the ImageViewer.html template from the app's assets and puts imageUrl
                    // in place of each ||IMAGE_SOURCE|| marker. A failed read is turned into an
                    // exception so it is logged like the others, and null is returned.
                    var htmlTemplateResponse = ServiceHelper.FileService.ReadAllText(Path.Combine(ServiceHelper.AppService.AssetsPath, "WebView/ImageViewer.html"));
                    if (!htmlTemplateResponse.Success)
                    {
                        throw new Exception("An unknown exception occurred while to get the image viewer template html.");
                    }

                    return htmlTemplateResponse.Result.Replace("||IMAGE_SOURCE||", imageUrl);
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(GetImageViewerHtml)), showAlert: false)); }
                return null;
            }

            public static bool EvalJsToBool(string result)
            {
                // Reads a JavaScript evaluation result as a boolean. "true" in any letter case is
                // true, as is "1". Anything else is false, including null, "0" and a quoted
                // "\"true\"".
                var resultBool = false;
                bool.TryParse(result, out resultBool);
                if (resultBool)
                {
                    return true;
                }

                var resultInt = -1;
                int.TryParse(result, out resultInt);
                if (resultInt == 1)
                {
                    return true;
                }

                return false;
            }
        }

        public static class CryptoUtility
        {            
            public static string SimpleDecrypt(string encryptedValue)
            {
                try
                {
                    // Reverses SimpleEncrypt by base64-decoding to bytes and reading them as
                    // UTF-8. Invalid base64 or null input is logged without an alert, and null is
                    // returned.
                    byte[] data = Convert.FromBase64String(encryptedValue);
                    return Encoding.UTF8.GetString(data, 0, data.Length);
                }
                catch(Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(SimpleDecrypt)), showAlert: false, appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "decrypt the value"))); }

                return null;
            }

            public static string SimpleEncrypt(string decryptedValue)
            {
                try
                {
                    // Produces base64 of the UTF-8 bytes, so SimpleDecrypt restores the exact
                    // text. Null input is logged and yields null.
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(decryptedValue));
                }
                catch (Exception ex) { ServiceHelper.LoggingService.LogException(new Models.Logging.ExceptionLoggingInfo(ex, caller: ServiceHelper.LoggingService.CallerFullName(typeof(UtilsHelper), nameof(SimpleEncrypt)), showAlert: false, appMessage: string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "encrypt the value")));}

                return null;
            }
        }
    }
}

/*
 * Describes an email template as it is read from JSON: its id, name, subject, body and category.
 * The category string is mapped to a small enum, and video templates get the lower VideoSortOrder
 * value.
 */
namespace RalvaRio.Core.Models
{
    using JsonPropertyAttribute = Newtonsoft.Json.JsonPropertyAttribute;
    using JsonIgnoreAttribute = Newtonsoft.Json.JsonIgnoreAttribute;

    public class EmailTemplate
    {
        /// <summary>
        /// The JsonProperty name maps the lowercase "id" key from JSON onto Id.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        public int? TransactionTypeId { get; set; }

        public string Category { get; set; }

        public CategoryTypes? CategoryType
        {
            get
            {
                // The comparison ignores case, so "video" and "VIDEO" both give Video. A null or
                // any other category gives None, so this property never returns null despite its
                // nullable type.
                return (Category?.Equals("VIDEO", System.StringComparison.OrdinalIgnoreCase) ?? false) ?
                    CategoryTypes.Video :
                    CategoryTypes.None;
            }
        }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string Subject { get; set; }

        [JsonProperty]
        public string Body { get; set; }

        [JsonIgnore]
        public string DisplayText
        {
            get
            {
                return this.Name;
            }
        }

        [JsonIgnore]
        public int? SortOrder
        {
            get
            {
                // This always returns null.
                return null;
            }
        }

        [JsonIgnore]
        public int VideoSortOrder
        {
            get
            {
                // Video templates get 0 and all others get 1, so an ascending sort on this value
                // lists video templates first.
                return this.CategoryType == CategoryTypes.Video ? 0 : 1;
            }
        }

        public enum CategoryTypes
        {
            None,
            Video
        }

        public enum TransactionTypes
        {
            Manual = 4542,
            Campaign = 4543,
            Workflow = 4544
        }
    }
}

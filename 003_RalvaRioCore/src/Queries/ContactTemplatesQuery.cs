/*
 * Maps the chosen template action onto a URL fragment: a path for the categorized list, an id
 * query for one template, or id and customer for a parsed template. The plain list, which is the
 * default, sends nothing.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class ContactTemplatesQuery : IQuery
    {
        public enum ActionTypes
        {
            GetList,
            GetListWithCategory,
            GetTemplate,
            GetParsedTemplate
        }

        public ActionTypes Action { get; set; } = ActionTypes.GetList;
        public int Id { get; set; }
        public long CustomerId { get; set; } = 0;
        public long? OpptyId { get; set; } = null;
        public string BuildUrl()
        {
            string url = string.Empty;

            switch (Action)
            {
                case ActionTypes.GetListWithCategory:
                    url = "/TemplatesWithCategories";
                    break;
                case ActionTypes.GetTemplate:
                    url = $"?id={Id}";
                    break;
                case ActionTypes.GetParsedTemplate:
                    url = $"?id={Id}&customerId={CustomerId}";
                    // dealId is added only when OpptyId has a value, so Id 4, CustomerId 9 and
                    // OpptyId 12 give "?id=4&customerId=9&dealId=12".
                    if (OpptyId.HasValue)
                        url = $"{url}&dealId={OpptyId}";
                    break;
                case ActionTypes.GetList:
                default:
                    break;
            }

            return url;
        }
    }
}

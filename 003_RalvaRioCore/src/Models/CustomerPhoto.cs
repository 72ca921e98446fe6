/*
 * Photo slot for a customer or an opportunity. It can hold inline base64 data, an ImageSource or a
 * URL, along with loaded and error flags.
 */
using RalvaRio.Util.ClassInterfaces.Logging;
using Xamarin.Forms;

namespace RalvaRio.Core.Models
{
    public class CustomerPhoto : ILogItem
    {
        public enum PhotoTypes
        {
            Customer,
            Oppty
        }

        public PhotoTypes PhotoType { get; set; }
        public int CompanyId { get; set; }
        public long? CustomerId { get; set; }
        public long? OpportunityId { get; set; }
        public string ImageAsBase64 { get; set; }
        public ImageSource ImageSource { get; set; }
        public string PhotoUrl { get; set; }
        /// <summary>
        /// Slots start as placeholders, and IsPhoto is simply the inverse.
        /// </summary>
        public bool IsPlaceholder { get; set; } = true;
        public bool IsPhoto
        {
            get
            {
                return !IsPlaceholder;
            }
        }
        public bool IsLoaded { get; set; }
        public bool HasErrors { get; set; }

        public string LogValue
        {
            get
            {
                // Logs the id that matches PhotoType: CustomerId for a customer photo and OpptyId
                // for an opportunity photo. A PhotoType outside the two named values gives null.
                if (PhotoType == PhotoTypes.Customer)
                    return $"CustomerId={CustomerId}, PhotoType={PhotoType}, IsPlaceholder={IsPlaceholder}";
                else if (PhotoType == PhotoTypes.Oppty)
                    return $"OpptyId={OpportunityId}, PhotoType={PhotoType}, IsPlaceholder={IsPlaceholder}";
                else
                    return null;
            }
        }

        /// <summary>
        /// Drops only the image data references; ids, URL and flags stay as they are.
        /// </summary>
        public void Dispose()
        {
            this.ImageSource = null;
            this.ImageAsBase64 = null;
        }
    }
}

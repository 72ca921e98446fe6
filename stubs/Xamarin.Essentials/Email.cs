// Stand-in for Xamarin.Essentials.Email and EmailMessage: this device has no mail app, as
// Essentials reports it.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message)
        {
            throw new FeatureNotSupportedException();
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public List<string> To { get; set; }
    }
}

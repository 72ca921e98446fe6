// Stand-in for Xamarin.Essentials.Email and EmailMessage: as Essentials does on Android, the message goes to the
// mail app through a send-to intent with its recipients, subject and body.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message)
        {
            var intent = new Android.Content.Intent(Android.Content.OtherApps.ActionSendto).SetData(Android.Net.Uri.Parse("mailto:"));
            if (message?.To?.Count > 0)
                intent.PutExtra("android.intent.extra.EMAIL", message.To.ToArray());
            if (!string.IsNullOrEmpty(message?.Subject))
                intent.PutExtra("android.intent.extra.SUBJECT", message.Subject);
            if (!string.IsNullOrEmpty(message?.Body))
                intent.PutExtra("android.intent.extra.TEXT", message.Body);
            intent.AddFlags(Android.Content.ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(intent);
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public List<string> To { get; set; }
    }
}

/*
 * Shows a customer's e-mail address as the button's text and opens the mail composer to it on tap.
 * Each change of Email or DisableSendEmail runs Update, which resets the text and enables the
 * button only when sending is allowed and the address has a non-blank character. The constructor
 * runs Update once, so a new button with no address starts disabled.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalvaRio.Core.Controls
{
    /// <summary>
    /// The customer's e-mail address as a button (CustomerHeaderBar): tapping it opens the device's
    /// mail composer to that address, unless the address is marked Do Not Email or is empty.
    /// </summary>
    public class CustomerEmailButton : Button
    {
        public static readonly BindableProperty EmailProperty = BindableProperty.Create(nameof(Email), typeof(string), typeof(CustomerEmailButton), null,
            propertyChanged: (bindable, oldValue, newValue) => ((CustomerEmailButton)bindable).Update());

        public static readonly BindableProperty DisableSendEmailProperty = BindableProperty.Create(nameof(DisableSendEmail), typeof(bool), typeof(CustomerEmailButton), false,
            propertyChanged: (bindable, oldValue, newValue) => ((CustomerEmailButton)bindable).Update());

        /// <summary>
        /// Setting IconSize writes the new value to FontSize, so the address text takes that size.
        /// </summary>
        public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(double), typeof(CustomerEmailButton), 14d,
            propertyChanged: (bindable, oldValue, newValue) => ((CustomerEmailButton)bindable).FontSize = (double)newValue);

        public string Email
        {
            get => (string)GetValue(EmailProperty);
            set => SetValue(EmailProperty, value);
        }

        public bool DisableSendEmail
        {
            get => (bool)GetValue(DisableSendEmailProperty);
            set => SetValue(DisableSendEmailProperty, value);
        }

        public double IconSize
        {
            get => (double)GetValue(IconSizeProperty);
            set => SetValue(IconSizeProperty, value);
        }

        public CustomerEmailButton()
        {
            Clicked += async (sender, e) =>
            {
                try
                {
                    // Email is read when the tap happens, so the address current at that moment is
                    // the single recipient.
                    await Xamarin.Essentials.Email.ComposeAsync(new EmailMessage { To = new List<string> { Email } });
                }
                catch (FeatureNotSupportedException)
                {
                    // A device without a mail app leaves the tap without effect.
                }
            };
            Update();
        }

        void Update()
        {
            Text = Email;
            // Example: Email "  " with DisableSendEmail false gives IsEnabled false, because the
            // blank address fails the whitespace check.
            IsEnabled = !DisableSendEmail && !string.IsNullOrWhiteSpace(Email);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RalvaRio.Controls.FilePickerButton;
using RalvaRio.Util.Models;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// The rich-text (HTML) editor of the e-mail and brochure pages, shown on a page, full screen
    /// or in a popup. Its page model talks to it through RichTextMessage.
    /// In its plainest form it edits the document's HTML as text: it hands its id to its view
    /// model (ControlId), shows Html (and ParsedHtml once the view model has parsed it), and
    /// answers the messages sent to that id with the text that it holds. A file picked with its
    /// attach button is added to the view model's Attachments, which it then tells of
    /// (AttachmentsChanged).
    /// </summary>
    public class RichText : ContentView, IDisposable
    {
        public enum EditorTypes
        {
            Page,
            FullScreen,
            Popup,
        }

        public static readonly BindableProperty ControlIdProperty = BindableProperty.Create(nameof(ControlId), typeof(Guid?), typeof(RichText), null, BindingMode.OneWayToSource);

        public static readonly BindableProperty HtmlProperty = BindableProperty.Create(nameof(Html), typeof(string), typeof(RichText), null,
            propertyChanged: (bindable, oldValue, newValue) => ((RichText)bindable).Load((string)newValue));

        public static readonly BindableProperty ParsedHtmlProperty = BindableProperty.Create(nameof(ParsedHtml), typeof(string), typeof(RichText), null,
            propertyChanged: (bindable, oldValue, newValue) => ((RichText)bindable).Show((string)newValue));

        public static readonly BindableProperty AttachmentsProperty = BindableProperty.Create(nameof(Attachments), typeof(List<Attachment>), typeof(RichText), null);

        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RichText), null,
            propertyChanged: (bindable, oldValue, newValue) => ((RichText)bindable).editor.Placeholder = (string)newValue);

        private readonly Editor editor;

        /// <summary>The HTML as it was loaded, against which HasChanges compares.</summary>
        private string loadedHtml;

        public RichText()
        {
            editor = new Editor { StyleId = "RichTextEditor", AutoSize = EditorAutoSizeOption.TextChanges };
            var attachButton = new FilePickerButton.FilePickerButton { StyleId = "AttachFileButton", Text = "Attach file" };
            attachButton.PropertyChanged += (sender, e) => { if (e.PropertyName == nameof(attachButton.PickedFile)) Attach(attachButton.PickedFile); };
            Content = new StackLayout { Children = { editor, attachButton } };
            ControlId = Id;

            MessagingCenter.Subscribe<RichTextMessage>(this, nameof(RichTextMessage), Answer);
        }

        /// <summary>The id that the editor's messages carry; handed to the view model.</summary>
        public Guid? ControlId
        {
            get => (Guid?)GetValue(ControlIdProperty);
            set => SetValue(ControlIdProperty, value);
        }

        public string Html
        {
            get => (string)GetValue(HtmlProperty);
            set => SetValue(HtmlProperty, value);
        }

        public string ParsedHtml
        {
            get => (string)GetValue(ParsedHtmlProperty);
            set => SetValue(ParsedHtmlProperty, value);
        }

        /// <summary>The view model's list, to which a picked file is added.</summary>
        public List<Attachment> Attachments
        {
            get => (List<Attachment>)GetValue(AttachmentsProperty);
            set => SetValue(AttachmentsProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public bool IsDisposed { get; private set; }

        private void Load(string html)
        {
            loadedHtml = html ?? string.Empty;
            editor.Text = loadedHtml;
        }

        private void Show(string html)
        {
            if (html != null)
                editor.Text = html;
        }

        private void Attach(PickedFile file)
        {
            if (file == null || Attachments == null)
                return;

            Attachments.Add(new Attachment { FileName = file.FileName, DisplayName = file.FileName, Type = AttachmentType.File, Data = file.Base64Data });
            MessagingCenter.Send(new RichTextMessage(Id, RichTextMessage.CommandTypes.AttachmentsChanged), nameof(RichTextMessage));
        }

        /// <summary>
        /// Answers a message sent to this editor: its HTML (Parse, GetHtml, Save), its text without
        /// markup (GetText), whether it differs from what was loaded (HasChanges) or holds any text
        /// (ConfirmClose). Scripts (ExecuteScript) are for a web editor and change nothing here.
        /// </summary>
        private void Answer(RichTextMessage message)
        {
            if (IsDisposed || message.ObjectId != Id)
                return;

            var html = editor.Text ?? string.Empty;
            switch (message.Command)
            {
                case RichTextMessage.CommandTypes.Parse:
                case RichTextMessage.CommandTypes.GetHtml:
                case RichTextMessage.CommandTypes.Save:
                    message.Callback?.Invoke(html);
                    break;
                case RichTextMessage.CommandTypes.GetText:
                    message.Callback?.Invoke(PlainText(html));
                    break;
                case RichTextMessage.CommandTypes.HasChanges:
                    message.Callback?.Invoke(html != loadedHtml);
                    break;
                case RichTextMessage.CommandTypes.ConfirmClose:
                    message.Callback?.Invoke(!string.IsNullOrWhiteSpace(PlainText(html)));
                    break;
            }
        }

        private static string PlainText(string html)
        {
            return System.Net.WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", string.Empty));
        }

        /// <summary>
        /// Drops the binding context, so a disposed editor no longer holds its page model, and stops
        /// answering messages.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
                return;

            MessagingCenter.Unsubscribe<RichTextMessage>(this, nameof(RichTextMessage));
            BindingContext = null;
            IsDisposed = true;
        }
    }
}

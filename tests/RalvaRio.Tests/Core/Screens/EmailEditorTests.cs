/*
 * Drives the e-mail editor page, its rich-text control and the attachments popup through faked
 * client and navigation services. OpenEditor resolves the editor page model with a customer
 * context and starting HTML, and checks that it yields an EmailEditorPage. Tests then reach into
 * the control's StackLayout for its Editor and its file-picker button. The control and its view
 * model are linked by the control's Id: messages carry that Id, and the popup carries it as its
 * source context id. Pages popped by navigation are captured in popped, so the data handed back on
 * save can be checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalvaRio.Controls;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Core.ViewModels;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core.Screens
{
    /// <summary>
    /// The e-mail editor's rich-text control and the attachments popup, with the client and
    /// navigation services stood in for.
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class EmailEditorTests
    {
        readonly List<object> popped = new List<object>();

        public EmailEditorTests()
        {
            FormsTestPlatform.Init();
            ServiceFake.Handlers.Clear();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            ServiceFake.Handlers["CurrentUser"] = args => new User { CurrentCompanyId = 3, CurrentChildCompanyId = 4 };
            ServiceFake.Handlers["AppEndpoint"] = args => ServiceFake.Create<IEndpointService<EmailTemplate>>();
            ServiceFake.Handlers["PopPage"] = args => { popped.Add(args[0]); return null; };
        }

        EmailEditorPage OpenEditor(string html)
        {
            var page = PageModelHelper.ResolvePageModel<EmailEditorPageModel, EmailEditorPageModel.InitArgs>(new EmailEditorPageModel.InitArgs
            {
                Context = new EmailEditorPageModel.Context { SourcePage = Constants.PageTypes.SendEmail, Customer = new ALNOVIACustomer { id = 42 } },
                Html = html,
            }, true);
            return Assert.IsType<EmailEditorPage>(page);
        }

        [Fact]
        public void TheEditorHandsItsIdToItsViewModelAndSavesTheHtmlAsEdited()
        {
            var page = OpenEditor("<p>Hi Alex</p>");
            var pageModel = (EmailEditorPageModel)page.BindingContext;
            var control = page.FindByName<RichText>("RichTextControl");
            var editor = ((StackLayout)control.Content).Children.OfType<Editor>().Single();

            // The page model's view model holds the control's Id as ControlId; the message and
            // popup tests below depend on that match.
            Assert.Equal(control.Id, pageModel.RichTextViewModel.ControlId);
            Assert.Equal("<p>Hi Alex</p>", editor.Text);
            bool? changed = null;
            // HasChanges answers through a callback. Straight after loading, the editor text
            // equals the starting HTML, so the answer is false.
            pageModel.RichTextViewModel.HasChanges(answer => changed = answer);
            Assert.False(changed);

            editor.Text = "<p>Hi Alex &amp; Sam</p>";
            pageModel.RichTextViewModel.HasChanges(answer => changed = answer);
            Assert.True(changed);
            string text = null;
            // GetText returns the content without tags and with entities decoded: "&amp;" in the
            // edited HTML comes back as "&".
            pageModel.RichTextViewModel.Save(RichTextMessage.CommandTypes.GetText, saved => text = saved.Html);
            Assert.Equal("Hi Alex & Sam", text);

            // Saving pops the editor once, handing back SharedData whose SavedArgs.Html is the
            // edited markup as typed, with tags and entities kept.
            pageModel.SaveCommand.ExecuteAsync(null).Wait();
            var shared = Assert.IsType<EmailEditorPageModel.SharedData>(Assert.Single(popped));
            Assert.Equal("<p>Hi Alex &amp; Sam</p>", shared.SavedArgs.Html);
        }

        [Fact]
        public void AFilePickedWithTheEditorsAttachButtonIsAddedToItsViewModelsAttachmentsAndCounted()
        {
            var page = OpenEditor("<p>Hi</p>");
            var viewModel = ((EmailEditorPageModel)page.BindingContext).RichTextViewModel;
            var raised = new List<string>();
            viewModel.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            var attach = ((StackLayout)page.FindByName<RichText>("RichTextControl").Content).Children.OfType<RalvaRio.Controls.FilePickerButton.FilePickerButton>().Single();

            // Setting PickedFile stands in for a file pick. The file name serves as both file and
            // display name, and the base64 data passes through. The button text counts the
            // attachments, so one file gives "ATTACHMENTS (1)".
            attach.PickedFile = new RalvaRio.Controls.FilePickerButton.PickedFile { FileName = "IMG_1.png", LocalPath = "/tmp/IMG_1.png", FileSize = 3, Base64Data = "cG5n" };

            var attachment = Assert.Single(viewModel.Attachments);
            Assert.Equal(("IMG_1.png", "IMG_1.png", AttachmentType.File, "cG5n"), (attachment.FileName, attachment.DisplayName, attachment.Type, attachment.Data));
            Assert.Contains(nameof(RichTextViewModel.AttachmentsButtonText), raised);
            Assert.Equal("ATTACHMENTS (1)", viewModel.AttachmentsButtonText);
        }

        [Fact]
        public void AMessageForAnotherEditorIsNotAnswered()
        {
            var page = OpenEditor("<p>Hi</p>");
            var answers = new List<object>();

            // A message with a random Guid goes unanswered. Only the one carrying the control's Id
            // gets the current HTML back, so the list holds exactly one answer.
            MessagingCenter.Send(new RichTextMessage(Guid.NewGuid(), RichTextMessage.CommandTypes.GetHtml, answers.Add), nameof(RichTextMessage));
            MessagingCenter.Send(new RichTextMessage(page.FindByName<RichText>("RichTextControl").Id, RichTextMessage.CommandTypes.GetHtml, answers.Add), nameof(RichTextMessage));

            Assert.Equal(new object[] { "<p>Hi</p>" }, answers);
        }

        [Fact]
        public void TheAttachmentsPopupsCloseUpdatesTheEditorsAttachmentsAndOnlyThoseOfItsSource()
        {
            var viewModel = new RichTextViewModel();
            var kept = new Attachment { FileName = "quote.pdf", Data = "cGRm" };
            var removed = new Attachment { FileName = "photo.jpg", Data = "anBn" };
            viewModel.Init(new RichTextViewModel.InitArgs { Attachments = new List<Attachment> { kept, removed } });
            viewModel.ControlId = Guid.NewGuid();

            var otherPopup = new AttachmentsPopupPageModel();
            // A popup opened for another source context closes without touching this view model,
            // so both attachments remain.
            otherPopup.Init(new AttachmentsPopupPageModel.InitArgs { SourceContextId = Guid.NewGuid(), Attachments = new List<Attachment>() });
            ((ExtendedCommand)otherPopup.CloseCommand).ExecuteAsync(null).Wait();
            Assert.Equal(2, viewModel.AttachmentsCount);

            var popup = new AttachmentsPopupPageModel();
            // The popup is handed a ToList copy. After one attachment is removed and the popup
            // closed, the view model holds only the kept attachment and its button text counts
            // one.
            popup.Init(new AttachmentsPopupPageModel.InitArgs { SourceContextId = viewModel.ControlId.Value, Attachments = viewModel.Attachments.ToList() });
            popup.RemoveCommand.ExecuteAsync(removed).Wait();
            ((ExtendedCommand)popup.CloseCommand).ExecuteAsync(null).Wait();

            Assert.Equal(new[] { kept }, viewModel.Attachments);
            Assert.Equal("ATTACHMENTS (1)", viewModel.AttachmentsButtonText);
        }
    }
}

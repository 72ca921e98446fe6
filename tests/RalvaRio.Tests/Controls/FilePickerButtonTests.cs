/*
 * Runs FilePickerButton's gallery path against a real temporary file. Picked writes a file of zero
 * bytes, installs a fake IMedia that returns it, and clicks the button. Each refusal shows up as
 * an alert, whose title the constructor's MessagingCenter subscriber records and answers.
 * CrossMedia.Current and Application.Current are static, so each test saves them on construction,
 * and Dispose restores them and deletes the test's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media;
using Plugin.Media.Abstractions;
using RalvaRio.Controls.FilePickerButton;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace RalvaRio.Tests.Controls
{
    public class FilePickerButtonTests : IDisposable
    {
        readonly IMedia deviceMedia = CrossMedia.Current;
        readonly Application deviceApplication = Application.Current;
        readonly List<string> alerts = new List<string>();
        /// <summary>
        /// A fresh GUID-named folder for each test instance keeps each test's files apart.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FilePickerButtonTests()
        {
            FormsPlatform.Init();
            Directory.CreateDirectory(folder);
            // IsPlatformEnabled lets the page send its alerts over MessagingCenter at once instead
            // of holding them, so the subscriber below sees them.
            Application.Current = new Application { MainPage = new ContentPage { IsPlatformEnabled = true } };
            // The user answers each alert (the button's handler waits for the answer).
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                alerts.Add(alert.Title);
                alert.SetResult(true);
            });
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            CrossMedia.Current = deviceMedia;
            Application.Current = deviceApplication;
            Directory.Delete(folder, true);
        }

        /// <summary>A gallery that gives the file at path, as the user picks it.</summary>
        class Gallery : IMedia
        {
            readonly string path;
            public Gallery(string path) => this.path = path;
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => throw new NotSupportedException();
            public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options) => throw new NotSupportedException();
            public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(new MediaFile(path));
        }

        /// <summary>
        /// PickedFile is read straight after SendClicked, so the pick has to complete within the
        /// click: the gallery returns an already finished task and each alert is answered inside
        /// its send.
        /// </summary>
        FilePickerButton Picked(string fileName, int size, double maxFileSize, string accepts)
        {
            var path = Path.Combine(folder, fileName);
            File.WriteAllBytes(path, new byte[size]);
            CrossMedia.Current = new Gallery(path);
            var button = new FilePickerButton { PickerOptions = new List<FilePickerOptions> { FilePickerOptions.Gallery }, MaxFileSize = maxFileSize, AcceptsFileTypes = accepts };
            ((IButtonController)button).SendClicked();
            return button;
        }

        [Fact]
        public void AFileOfAnAcceptedTypeWithinTheSizeBecomesThePickedFile()
        {
            // The upper-case .PNG still matches .png in the accepted list.
            var button = Picked("licence.PNG", 3, 5, ".jpg, .png, .pdf");

            Assert.Equal("licence.PNG", button.PickedFile.FileName);
            Assert.Equal(3, button.PickedFile.FileSize);
            // Three zero bytes are 24 zero bits, which Base64 writes as four 'A's.
            Assert.Equal("AAAA", button.PickedFile.Base64Data);
            Assert.Empty(alerts);
        }

        [Fact]
        public void AFileOfAnotherTypeIsRefused()
        {
            Assert.Null(Picked("notes.exe", 3, 5, ".jpg, .png").PickedFile);
            Assert.Equal(new[] { "File Not Accepted" }, alerts);
        }

        [Fact]
        public void AFileLargerThanTheMaximumIsRefused()
        {
            // The file is one byte over 2 × 1024 × 1024, so with MaxFileSize 2 it counts as too
            // large.
            Assert.Null(Picked("scan.pdf", 2 * 1024 * 1024 + 1, 2, ".pdf").PickedFile);
            Assert.Equal(new[] { "File Too Large" }, alerts);
        }

        [Fact]
        public void WithNoTypesAndNoMaximumAnyFileIsTaken()
        {
            // A MaxFileSize of 0 and an empty type list put no limit on size or type.
            Assert.NotNull(Picked("notes.exe", 3, 0, "").PickedFile);
        }
    }
}

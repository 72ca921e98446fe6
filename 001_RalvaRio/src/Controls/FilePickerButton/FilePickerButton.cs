/*
 * Runs one pick per click: it settles on a single source, either the only one configured or the
 * one whose text the user taps, asks the matching Plugin.Media or Xamarin.Essentials picker for a
 * path, then checks the extension and the size before loading the whole file into a new
 * PickedFile. Every early exit returns without touching PickedFile, and the action sheet and
 * alerts are shown on the application's main page. RichText, in this document, watches PickedFile
 * and adds each new file to its attachments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalvaRio.Controls.FilePickerButton
{
    /// <summary>
    /// A button that lets the user pick a file from the device: with more than one of
    /// PickerOptions it first asks which source (an action sheet), then opens the device's camera,
    /// photo gallery or file picker, and sets PickedFile (two-way) to the file chosen. A file larger
    /// than MaxFileSize (MB, 0 for no limit) or of a type not in AcceptsFileTypes (comma-separated
    /// extensions, empty for any) is refused with an alert. Nothing picked leaves PickedFile as it
    /// was.
    /// </summary>
    public class FilePickerButton : Button
    {
        public static readonly BindableProperty PickedFileProperty = BindableProperty.Create(
            nameof(PickedFile), typeof(PickedFile), typeof(FilePickerButton), null, BindingMode.TwoWay);

        public static readonly BindableProperty PickerOptionsProperty = BindableProperty.Create(
            nameof(PickerOptions), typeof(List<FilePickerOptions>), typeof(FilePickerButton), null);

        public static readonly BindableProperty MaxFileSizeProperty = BindableProperty.Create(
            nameof(MaxFileSize), typeof(double), typeof(FilePickerButton), 0d);

        public static readonly BindableProperty AcceptsFileTypesProperty = BindableProperty.Create(
            nameof(AcceptsFileTypes), typeof(string), typeof(FilePickerButton), string.Empty);

        public PickedFile PickedFile
        {
            get => (PickedFile)GetValue(PickedFileProperty);
            set => SetValue(PickedFileProperty, value);
        }

        /// <summary>The sources offered; none given offers taking and picking a photo.</summary>
        public List<FilePickerOptions> PickerOptions
        {
            get => (List<FilePickerOptions>)GetValue(PickerOptionsProperty);
            set => SetValue(PickerOptionsProperty, value);
        }

        public double MaxFileSize
        {
            get => (double)GetValue(MaxFileSizeProperty);
            set => SetValue(MaxFileSizeProperty, value);
        }

        public string AcceptsFileTypes
        {
            get => (string)GetValue(AcceptsFileTypesProperty);
            set => SetValue(AcceptsFileTypesProperty, value);
        }

        /// <summary>
        /// Gives each source its action sheet text, and the text the sheet returns is matched back
        /// against these. So each text must be distinct, and every option offered needs an entry
        /// here, or the lookup throws and the catch below reports it.
        /// </summary>
        static readonly Dictionary<FilePickerOptions, string> OptionTexts = new Dictionary<FilePickerOptions, string>
        {
            { FilePickerOptions.TakePhoto, "Take Photo" },
            { FilePickerOptions.PickPhoto, "Pick Photo" },
            { FilePickerOptions.File, "File" },
            { FilePickerOptions.Gallery, "Gallery" },
            { FilePickerOptions.CameraScan, "Camera Scan" },
        };

        public FilePickerButton()
        {
            Clicked += async (sender, e) => await PickFile();
        }

        async Task PickFile()
        {
            var page = Application.Current?.MainPage;
            try
            {
                // The default list has two entries, so without configured options the action sheet
                // is always shown.
                var options = PickerOptions?.Any() == true ? PickerOptions : new List<FilePickerOptions> { FilePickerOptions.TakePhoto, FilePickerOptions.PickPhoto };
                var option = options[0];
                if (options.Count > 1)
                {
                    // The sheet returns the tapped text, "Cancel", or null when dismissed; the
                    // last two match no option, so the method returns.
                    var chosen = await page.DisplayActionSheet("Upload From", "Cancel", null, options.Select(o => OptionTexts[o]).ToArray());
                    if (!options.Any(o => OptionTexts[o] == chosen))
                    {
                        return;
                    }
                    option = options.First(o => OptionTexts[o] == chosen);
                }

                string path = null;
                switch (option)
                {
                    case FilePickerOptions.TakePhoto:
                    case FilePickerOptions.CameraScan:
                        // These pickers give null when the user backs out, and the ?. turns that
                        // into a null path.
                        path = (await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions()))?.Path;
                        break;
                    case FilePickerOptions.PickPhoto:
                    case FilePickerOptions.Gallery:
                        path = (await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()))?.Path;
                        break;
                    case FilePickerOptions.File:
                        path = (await FilePicker.PickAsync())?.FullPath;
                        break;
                }

                if (string.IsNullOrEmpty(path))
                {
                    return;
                }

                // Entries are compared with Path.GetExtension, which keeps the dot: ".pdf, .JPG"
                // accepts "scan.jpg", but an entry written "pdf" matches no file.
                var accepted = (AcceptsFileTypes ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).ToList();
                if (accepted.Any() && !accepted.Contains(Path.GetExtension(path), StringComparer.OrdinalIgnoreCase))
                {
                    await page.DisplayAlert("File Not Accepted", "Files of this type cannot be uploaded. Accepted: " + AcceptsFileTypes, "OK");
                    return;
                }

                var bytes = File.ReadAllBytes(path);
                // MaxFileSize counts megabytes of 1024 × 1024 bytes: 2 allows up to 2,097,152
                // bytes and refuses 2,097,153, while 0 or less lifts the limit. The file has
                // already been read whole by this check.
                if (MaxFileSize > 0 && bytes.Length > MaxFileSize * 1024 * 1024)
                {
                    await page.DisplayAlert("File Too Large", $"The file must be no larger than {MaxFileSize} MB.", "OK");
                    return;
                }

                // A new object each time, so picking the same file again still counts as a change
                // for two-way bindings and PropertyChanged listeners.
                PickedFile = new PickedFile
                {
                    FileName = Path.GetFileName(path),
                    LocalPath = path,
                    FileSize = bytes.Length,
                    Base64Data = Convert.ToBase64String(bytes)
                };
            }
            catch (Exception ex)
            {
                // Any exception raised in the steps above ends here as an alert showing its
                // message, instead of leaving the click handler.
                await page.DisplayAlert("File Picker", ex.Message, "OK");
            }
        }
    }
}

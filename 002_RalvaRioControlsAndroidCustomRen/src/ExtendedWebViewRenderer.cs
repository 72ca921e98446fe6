/*
 * Hosts an ExtendedWebView in an Android WebView with JavaScript and file access enabled and zoom
 * following the element's ZoomEnabled. It runs scripts on request through MessagingCenter messages
 * addressed by element Id. On a PDF viewer element, URL sources are routed through the bundled
 * pdfjs viewer asset, loading a blank document first and then the escaped target URL. A touch
 * handler can hold back touches until a press has lasted 100 ms. The nested chrome client builds
 * file and camera chooser intents, copies each chosen file into temp storage and publishes it as a
 * PickedFileMessage, and shows full-screen custom views inside the WebView.
 */
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using AndroidX.Core.Content;
using RalvaRio.Controls.Android.Models;
using RalvaRio.Controls.FilePickerButton;
using RalvaRio.Core;
using RalvaRio.Core.Services;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.ServiceHelper;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using Java.Interop;
using Java.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Permission = Android.Content.PM.Permission;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(RalvaRio.Controls.ExtendedWebView), typeof(RalvaRio.Controls.Android.CustomRenderers.ExtendedWebViewRenderer))]

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public class ExtendedWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// These accessors re-cast on every read, so they follow whichever element and control the
        /// renderer currently holds, and they are null when it has none or the element is not an
        /// ExtendedWebView.
        /// </summary>
        private ExtendedWebView webView => Element as ExtendedWebView;

        private global::Android.Webkit.WebView nativeWebView => Control as global::Android.Webkit.WebView;

        private bool isLoaded => webView != null && nativeWebView != null;

        /// <summary>
        /// Set once a press has been held for 100 ms; while it is true, touch events are forwarded
        /// to the WebView and the parent is asked not to intercept moves.
        /// </summary>
        private bool touchesDelayed;

        /// <summary>
        /// Incremented on every Up, so a timer started by an earlier press can tell that its press
        /// already ended and leave touchesDelayed false.
        /// </summary>
        private int touchGeneration;

        public ExtendedWebViewRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {

            base.OnElementChanged(e);

            // Detaching the handler for the old element keeps repeated element changes from
            // stacking Touch subscriptions.
            if (e.OldElement != null)
            {
                Control.Touch -= Control_Touch;
            }

            if (e.NewElement != null)
            {
                Control.Touch += Control_Touch;
            }
            
            // Without both an ExtendedWebView and a native WebView there is nothing to configure,
            // so the message subscription and the settings below are skipped.
            if (!isLoaded)
            {
                return;
            }

            // https://stackoverflow.com/questions/22414906/android-webview-evaluatejs
            MessagingCenter.Subscribe<WebViewEvalMessage>(this, "WebViewEvalMessage", message =>
            {               
                // Every subscribed renderer receives every WebViewEvalMessage, so the Id check
                // lets only the addressed element's WebView run the script; the result comes back
                // through WebViewEvalCallback.
                if (message.ObjectId == webView.Id)
                {
                    nativeWebView.EvaluateJavascript(message.Script, new WebViewEvalCallback(message.Callback));
                }
            });

            base.Control.Settings.JavaScriptEnabled = true;
            base.Control.Settings.AllowContentAccess = true;
            // File and universal access from file URLs let pages loaded from the app's assets,
            // such as the PDF viewer, read local files and content from other origins.
            base.Control.Settings.AllowFileAccessFromFileURLs = true;
            base.Control.Settings.AllowUniversalAccessFromFileURLs = true;
            base.Control.Settings.AllowFileAccess = true;

            // Zoom gestures follow ZoomEnabled while the on-screen zoom buttons stay hidden; the
            // same three settings are reapplied when ZoomEnabled changes.
            base.Control.Settings.SetSupportZoom(webView.ZoomEnabled);
            base.Control.Settings.BuiltInZoomControls = webView.ZoomEnabled;
            base.Control.Settings.DisplayZoomControls = false;

            // The cache is cleared on each attach, so earlier cached page resources are not
            // reused.
            Control.ClearCache(true);
            // The chrome client gets both the element and the native WebView, which it uses as the
            // parent for full-screen custom views.
            Control.SetWebChromeClient(new ExtendedWebClient(Element as ExtendedWebView, Control));

        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Xamarin.Forms.WebView.SourceProperty.PropertyName)
            {
                // Only URL sources on an element with IsPdfViewer are rerouted; other sources and
                // elements load normally through the base class.
                if (Element.Source is UrlWebViewSource)
                {
                    if (webView?.IsPdfViewer ?? false)
                    {
                        LoadPDF();
                    }
                }
            }

            if (e.PropertyName == ExtendedWebView.ZoomEnabledProperty.PropertyName)
            {
                if (isLoaded)
                {
                    nativeWebView.Settings.SetSupportZoom(webView.ZoomEnabled);
                    nativeWebView.Settings.BuiltInZoomControls = webView.ZoomEnabled;
                    nativeWebView.Settings.DisplayZoomControls = false;
                }
            }
            // Base handling runs after the PDF rerouting, so the base class still processes the
            // Source change as well.
            base.OnElementPropertyChanged(sender, e);
        }

        /// <summary>
        /// Viewer address with a blank document, loaded as an intermediate page before each new
        /// PDF.
        /// </summary>
        private static string PDF_VIEWER_PRIMER = "file:///android_asset/pdfjs/web/viewer.html?file=about:blank";
        private const string PDF_VIEWER = "file:///android_asset/pdfjs/web/viewer.html?file="; 

        private void LoadPDF()
        {
            var webViewSource = Element.Source as UrlWebViewSource;
            // A missing or empty URL leaves the WebView as it is.
            if (string.IsNullOrEmpty(webViewSource?.Url))
            {
                return;
            }

            if (webViewSource.Url.StartsWith(PDF_VIEWER, StringComparison.OrdinalIgnoreCase))
            {
                // Nothing to do, viewer already is chained.
                return;
            }

            // This is necessary to allow multiple PDF's to load. Like for instance when you roll to a second page of a report.
            Device.BeginInvokeOnMainThread(() =>
            {
                // First we just force it back to an empty page.
                Control.LoadUrl(PDF_VIEWER_PRIMER);
            });

            // Then we load it back up with our second updated URL.
            var viewerUrl = PDF_VIEWER + System.Uri.EscapeDataString(webViewSource.Url);
            // Both loads are posted to the main thread in sequence, so the primer page is
            // requested before the viewer URL; the target is escaped as a query value, so docs/a
            // b.pdf becomes viewer.html?file=docs%2Fa%20b.pdf.
            Device.BeginInvokeOnMainThread(() =>
            {
                Control.LoadUrl(viewerUrl);
            });

            
        }

        private void Control_Touch(object sender, View.TouchEventArgs e)
        {

            // The pattern variable shadows the webView property for the rest of this handler.
            if(!(Element is ExtendedWebView webView))
            {
                return;
            }

            // Automatically process touches on the webview. 
            if(!webView.DelayTouches)
            {
                // With DelayTouches off, every event goes straight to the WebView.
                Control.OnTouchEvent(e.Event);
            }
            else
            {
                switch (e.Event.Action)
                {
                    // A new press starts a 100 ms timer that remembers the current generation; if
                    // an Up bumps touchGeneration first, the timer finds a mismatch and does
                    // nothing. For example, a tap released after 50 ms moves the generation from 0
                    // to 1 before the check, so touchesDelayed stays false.
                    case MotionEventActions.Down:
                        if (!touchesDelayed)
                        {
                            var generation = touchGeneration;
                            Task.Run(async () =>
                            {
                                await Task.Delay(100);
                                // The flag is set on the main thread, where touch events are also
                                // handled, so the timer and the Up case do not update it
                                // concurrently.
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    if (generation == touchGeneration)
                                    {
                                        touchesDelayed = true;
                                    }
                                });
                            });
                        }

                        break;
                    case MotionEventActions.Move:
                        if (touchesDelayed)
                        {
                            // Once a press is held, the scrolling parent is told not to take the
                            // following moves, so they reach the WebView.
                            Control.Parent.RequestDisallowInterceptTouchEvent(true);
                        }
                        break;

                    case MotionEventActions.Up:
                        // Up releases the parent, ends this press's generation and clears the
                        // flag, so the next press starts unheld.
                        Control.Parent.RequestDisallowInterceptTouchEvent(false);
                        touchGeneration++;
                        touchesDelayed = false;
                        break;
                }

                // Events are passed to the WebView only while a held press is active; events
                // before the 100 ms mark are not forwarded.
                if (touchesDelayed)
                {
                    Control.OnTouchEvent(e.Event);
                }
            }
  

        }


        protected override void Dispose(bool disposing)
        {
            
            // Removes the subscription made in OnElementChanged, so MessagingCenter stops calling
            // into this renderer.
            MessagingCenter.Unsubscribe<WebViewEvalMessage>(this, "WebViewEvalMessage");
            base.Dispose(disposing);
            
        }

        /// <summary>
        /// Handles file input requests and full-screen custom views for one ExtendedWebView, and
        /// keeps the pending chooser callback and camera output file between OnShowFileChooser and
        /// the activity result.
        /// </summary>
        public class ExtendedWebClient : WebChromeClient
        {
            /// <summary>
            /// Static and never reassigned, so every chooser uses request code 1 and
            /// OnActivityResult matches results on that value.
            /// </summary>
            private static int fileChooserRequestCode = 1;
            private IValueCallback fileChooserCallback;
            private global::Android.Net.Uri imgFileUri;
            private Java.IO.File imgFile;
            private string imgFilePath;
            private ExtendedWebView extendedWebView;
            private global::Android.Webkit.WebView androidWebView;
            private View customView;
            private ICustomViewCallback hideCustomViewCallback;
            private bool isCustomViewVisible;
            private DeviceOrientation deviceOrientation = new DeviceOrientation();
            public ExtendedWebClient(ExtendedWebView extendedWebView, global::Android.Webkit.WebView androidWebView)
            {
                this.extendedWebView = extendedWebView;
                this.androidWebView = androidWebView;
            }

            /// <summary>
            /// Reads the manifest entry for the AndroidX FileProvider component and returns its
            /// authority, which FileProvider.GetUriForFile needs to build a content URI for the
            /// camera output file.
            /// </summary>
            private string GetFileProviderAuthority()
            {
                var context = global::Android.App.Application.Context;
                var componentName = new ComponentName(context, Java.Lang.Class.FromType(typeof(FileProvider)));
                var providerInfo = context.PackageManager.GetProviderInfo(componentName, global::Android.Content.PM.PackageInfoFlags.MetaData);
                return providerInfo.Authority;
            }

            public override bool OnShowFileChooser(global::Android.Webkit.WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
            {
                try
                {
                    fileChooserCallback = filePathCallback;
                    // Returning false tells the WebView that the callback will not be invoked, so
                    // no chooser comes from this client.
                    if (string.IsNullOrEmpty(extendedWebView.FilePickerOptions))
                    {
                        return false;
                    }

                    // FilePickerOptions is a comma list of option names, each parsed with All
                    // passed as the fallback; Images,Videos yields two options.
                    var opts = extendedWebView.FilePickerOptions.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(o =>
                    {
                        return EnumUtility.ToEnum<ExtendedWebView.FilePickerOptionTypes>(o, ExtendedWebView.FilePickerOptionTypes.All);
                    }).ToList();

                    if (!opts.Any())
                    {
                        return false;
                    }

                    Intent sharedIntent = null;
                    List<Intent> additionalIntents = new List<Intent>();

                    // GET_CONTENT is an Android automatic preset for file types (Docs, PDF's, Photos, Videos, and many other formats).
                    if (opts.Contains(ExtendedWebView.FilePickerOptionTypes.All))
                    {
                        Intent contentSelectionIntent = new Intent(Intent.ActionGetContent);
                        contentSelectionIntent.AddCategory(Intent.CategoryOpenable);
                        contentSelectionIntent.SetType("*/*");
                        string[] extraMimeTypes = extendedWebView.FilePickerAccepts.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        contentSelectionIntent.PutExtra(Intent.ExtraMimeTypes, extraMimeTypes);
                        contentSelectionIntent.PutExtra(Intent.ExtraAllowMultiple, extendedWebView.FilePickerAllowMultiple);

                        sharedIntent = contentSelectionIntent;
                    }

                    // Launch Camera for Photos
                    if (opts.Contains(ExtendedWebView.FilePickerOptionTypes.Images))
                    {
                        Intent takePictureIntent = new Intent(MediaStore.ActionImageCapture);
                        // The camera writes to a fixed temp.jpg in the app's external pictures
                        // folder, so each capture replaces the last; the content URI is kept for
                        // the result handler.
                        imgFilePath = System.IO.Path.Combine(webView.Context.GetExternalFilesDir(global::Android.OS.Environment.DirectoryPictures).ToString(), "temp.jpg");
                        imgFile = new Java.IO.File(imgFilePath);
                        imgFileUri = FileProvider.GetUriForFile(webView.Context, GetFileProviderAuthority(), imgFile);
                        takePictureIntent.PutExtra(MediaStore.ExtraOutput, imgFileUri);
                        // The first intent built becomes the chooser's main intent and later ones
                        // become extra entries; with only Images and Videos, the photo intent is
                        // main and the video intent is extra.
                        if (sharedIntent == null)
                        {
                            sharedIntent = takePictureIntent;
                        }
                        else
                        {
                            additionalIntents.Add(takePictureIntent);
                        }
                    }

                    // Camera for Video
                    if (opts.Contains(ExtendedWebView.FilePickerOptionTypes.Videos))
                    {
                        Intent recordVideoIntent = new Intent(MediaStore.ActionVideoCapture);
                        if (sharedIntent == null)
                        {
                            sharedIntent = recordVideoIntent;
                        }
                        else
                        {
                            additionalIntents.Add(recordVideoIntent);
                        }
                    }

                    // No option produced an intent, so no chooser is shown.
                    if (sharedIntent == null)
                    {
                        return false;
                    }

                    // Create chooser
                    var chooserIntent = new Intent(Intent.ActionChooser);
                    chooserIntent.PutExtra(Intent.ExtraTitle, "Upload From");
                    chooserIntent.PutExtra(Intent.ExtraIntent, sharedIntent);

                    if (additionalIntents.Count > 0)
                    {
                        chooserIntent.PutExtra(Intent.ExtraInitialIntents, additionalIntents.ToArray());
                    }

                    // We have to ask for a bunch of permissions first.
                    string[] requiredPermissions = { global::Android.Manifest.Permission.Camera, global::Android.Manifest.Permission.WriteExternalStorage, global::Android.Manifest.Permission.ReadExternalStorage };
                    // The permission request and the chooser launch are both sent as
                    // MessagingCenter messages for another listener to act on, and this method
                    // waits for neither; OnActivityResult is passed along to receive the outcome.
                    MessagingCenter.Send(new RequestAndroidPermissionMessage(requiredPermissions, ""), "RequestAndroidPermissionMessage");
                    // Open file chooser activity.
                    MessagingCenter.Send(new StartActivityMessage(Intent.CreateChooser(chooserIntent, "File Chooser"), fileChooserRequestCode, OnActivityResult), "StartActivityMessage");
                    // True means the WebView now waits for fileChooserCallback to be invoked.
                    return true;

                }
                catch (System.Exception ex)
                {
                    ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(
                         ex,
                         ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(OnShowFileChooser)),
                         string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "open the file picker"), showAlert: true));

                }
                // Reached only after an exception, which is logged with an alert shown.
                return false;
            }

            public override void OnShowCustomView(View view, ICustomViewCallback callback)
            {
                // The requested full-screen view is added inside the WebView at full width and
                // height, and the device orientation is changed only when CustomViewOrientation is
                // defined.
                base.OnShowCustomView(view, callback);
                customView = view;
                this.hideCustomViewCallback = callback;
                var contentView = androidWebView;
                contentView.AddView(customView, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
                if(extendedWebView.CustomViewOrientation != DeviceOrientations.Undefined)
                {
                    deviceOrientation.SetDeviceOrientation(extendedWebView.CustomViewOrientation);
                }
                isCustomViewVisible = true;
            }

            public override void OnHideCustomView()
            {
                base.OnHideCustomView();

                // The visible flag makes a repeated hide do nothing; otherwise a defined
                // CustomViewOrientation switches the device to Landscape, the view is removed, the
                // WebView is told through the stored callback, and the view is disposed.
                if (isCustomViewVisible)
                {
                    if (extendedWebView.CustomViewOrientation != DeviceOrientations.Undefined)
                    {
                        deviceOrientation.SetDeviceOrientation(DeviceOrientations.Landscape);
                    }
                    var rootView = androidWebView;
                    rootView.RemoveView(customView);

                    if (hideCustomViewCallback != null)
                    {
                        this.hideCustomViewCallback.OnCustomViewHidden();
                    }
                    customView?.Dispose();
                    customView = null;
                }
                isCustomViewVisible = false;
            }


            private void OnActivityResult(int requestCode, global::Android.App.Result resultCode, Intent data)
            {
                // Results with other request codes are ignored, as is any result when no chooser
                // callback is pending.
                if (requestCode == fileChooserRequestCode)
                {
                    if (fileChooserCallback == null)
                    {
                        return;
                    }
                    if (resultCode == global::Android.App.Result.Canceled)
                    {
                        // A cancel still answers the callback, through ParseResult with no data,
                        // so the WebView's file input can be used again.
                        fileChooserCallback.OnReceiveValue(FileChooserParams.ParseResult(System.Convert.ToInt32(resultCode), null));
                    }
                    else if (data?.Data == null && data?.ClipData == null)
                    {
                        // Camera Took a Photo
                        var result = new global::Android.Net.Uri[] { global::Android.Net.Uri.Parse(imgFileUri.ToString()) };
                        // No data URI and no clip data is treated as a camera capture: the photo
                        // at imgFileUri is published and its URI is returned to the page.
                        OnFileChosen(imgFileUri);
                        fileChooserCallback.OnReceiveValue(result);
                    }
                    else
                    {
                        // Chosen files.
                        OnFilesChosen(data);
                        // Picked files are published first, then the raw result is parsed by the
                        // WebView's own ParseResult and handed to the page.
                        fileChooserCallback.OnReceiveValue(FileChooserParams.ParseResult(System.Convert.ToInt32(resultCode), data));
                    }
                    // Clearing the callback makes a second result for the same request a no-op.
                    fileChooserCallback = null;
                }
            }


            private void OnFilesChosen(Intent data)
            {
                try
                {
                    // Multiple selections arrive as ClipData with one item per file, while a
                    // single selection comes in Data.
                    if (data.ClipData != null)
                    {
                        for (var i = 0; i < data.ClipData.ItemCount; i++)
                        {
                            var uri = data.ClipData.GetItemAt(i).Uri;
                            OnFileChosen(uri);
                        }
                    }
                    else if (data.Data != null)
                    {
                        var uri = global::Android.Net.Uri.Parse(data.DataString);
                        OnFileChosen(uri);
                    }
                }
                catch (System.Exception ex)
                {
                    ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(
                         ex,
                         ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(OnFilesChosen)),
                         string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "pick the file(s)"), showAlert: true));
                }
            }

            private void OnFileChosen(global::Android.Net.Uri nativeUri)
            {
                try
                {
                    // The file extension comes from the content's MIME type; when none is found,
                    // the generated name ends in a bare dot.
                    var type = androidWebView.Context.ContentResolver.GetType(nativeUri);
                    var ext = global::Android.Webkit.MimeTypeMap.Singleton.GetExtensionFromMimeType(type);

                    using (var str = androidWebView.Context.ContentResolver.OpenInputStream(nativeUri))
                    {
                        using (var ms = new System.IO.MemoryStream())
                        {
                            // The whole file is read into memory, then written under a new GUID
                            // name in TempStoragePath and also base64-encoded into the PickedFile.
                            str.CopyTo(ms);
                            var bin = ms.ToArray();

                            var fileName = $"{Guid.NewGuid()}.{ext}";
                            var path = System.IO.Path.Combine(ServiceHelper.AppService.TempStoragePath, fileName);
                            ServiceHelper.FileService.WriteAllBytes(path, bin);
                            var pickedFile = new PickedFile
                            {
                                FileName = fileName,
                                LocalPath = path,
                                FileSize = bin.Length,
                                Base64Data = System.Convert.ToBase64String(bin)
                                
                            };

                            // UniqueId tags the message so the listener can tell which
                            // ExtendedWebView the file belongs to.
                            PickedFileMessage message = new PickedFileMessage(pickedFile, extendedWebView.UniqueId);
                            MessagingCenter.Send(message, "PickedFileMessage");
                        }
                    }

                }
                catch (System.Exception ex)
                {
                    ServiceHelper.LoggingService.LogException<ExceptionLoggingInfo>(new ExceptionLoggingInfo(
                         ex,
                         ServiceHelper.LoggingService.CallerFullName(this.GetType(), nameof(OnFileChosen)),
                         string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "pick the file(s)"), showAlert: true));
                }
            }
        }

        /// <summary>
        /// Adapts EvaluateJavascript's result to the Action carried by a WebViewEvalMessage.
        /// </summary>
        public class WebViewEvalCallback : Java.Lang.Object, IValueCallback
        {
            private Action<string> clientCallback;

            public WebViewEvalCallback(Action<string> clientCallback)
            {
                this.clientCallback = clientCallback;
            }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                // The script result arrives as a JSON-encoded value and is decoded through
                // StringUtility.JavascriptStringDecodeHtml before reaching the caller; a null
                // value passes null to the decoder, and a null callback makes this a no-op.
                clientCallback?.Invoke(StringUtility.JavascriptStringDecodeHtml(value?.ToString(), true));
            }
        }
    }
}

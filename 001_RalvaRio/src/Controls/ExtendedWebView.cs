using System;
using RalvaRio.Util.Models;
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Web view with zoom, a PDF viewer mode, delayed touches (so a page inside a scroll view can
    /// still be scrolled), full-screen video in CustomViewOrientation, and a file picker for the
    /// page's file inputs. FilePickerOptions is a comma-separated list of FilePickerOptionTypes;
    /// FilePickerAccepts a comma-separated list of MIME types.
    /// </summary>
    public class ExtendedWebView : WebView
    {
        public enum FilePickerOptionTypes
        {
            All,
            Images,
            Videos,
        }

        public static readonly BindableProperty ZoomEnabledProperty = BindableProperty.Create(
            nameof(ZoomEnabled), typeof(bool), typeof(ExtendedWebView), false);

        public static readonly BindableProperty IsPdfViewerProperty = BindableProperty.Create(
            nameof(IsPdfViewer), typeof(bool), typeof(ExtendedWebView), false);

        public static readonly BindableProperty DelayTouchesProperty = BindableProperty.Create(
            nameof(DelayTouches), typeof(bool), typeof(ExtendedWebView), false);

        public static readonly BindableProperty FilePickerOptionsProperty = BindableProperty.Create(
            nameof(FilePickerOptions), typeof(string), typeof(ExtendedWebView), null);

        public static readonly BindableProperty FilePickerAcceptsProperty = BindableProperty.Create(
            nameof(FilePickerAccepts), typeof(string), typeof(ExtendedWebView), string.Empty);

        public static readonly BindableProperty FilePickerAllowMultipleProperty = BindableProperty.Create(
            nameof(FilePickerAllowMultiple), typeof(bool), typeof(ExtendedWebView), false);

        public static readonly BindableProperty CustomViewOrientationProperty = BindableProperty.Create(
            nameof(CustomViewOrientation), typeof(DeviceOrientations), typeof(ExtendedWebView), DeviceOrientations.Undefined);

        public bool ZoomEnabled
        {
            get => (bool)GetValue(ZoomEnabledProperty);
            set => SetValue(ZoomEnabledProperty, value);
        }

        public bool IsPdfViewer
        {
            get => (bool)GetValue(IsPdfViewerProperty);
            set => SetValue(IsPdfViewerProperty, value);
        }

        public bool DelayTouches
        {
            get => (bool)GetValue(DelayTouchesProperty);
            set => SetValue(DelayTouchesProperty, value);
        }

        public string FilePickerOptions
        {
            get => (string)GetValue(FilePickerOptionsProperty);
            set => SetValue(FilePickerOptionsProperty, value);
        }

        public string FilePickerAccepts
        {
            get => (string)GetValue(FilePickerAcceptsProperty);
            set => SetValue(FilePickerAcceptsProperty, value);
        }

        public bool FilePickerAllowMultiple
        {
            get => (bool)GetValue(FilePickerAllowMultipleProperty);
            set => SetValue(FilePickerAllowMultipleProperty, value);
        }

        public DeviceOrientations CustomViewOrientation
        {
            get => (DeviceOrientations)GetValue(CustomViewOrientationProperty);
            set => SetValue(CustomViewOrientationProperty, value);
        }

        /// <summary>
        /// The element's Id: the renderer runs a WebViewEvalMessage only when its ObjectId is this
        /// view's Id, and tags the files picked in this view with it.
        /// </summary>
        public Guid? UniqueId => Id;
    }
}

/*
 * Drives a Cognex phone-camera barcode reader on Android. Initialize creates the listener
 * delegate, and AddScanner builds a ReaderDevice on the scanner container, registers that
 * delegate, connects, and starts scanning on the main thread after a delay. A device that already
 * exists is torn down first and rebuilt on a later pass. RemoveScanner detaches, disconnects and
 * disposes the device and clears IsInitialized. LoadSettings, StartScanning and LoadSymbology act
 * on the current readerDevice, so they need a device that AddScanner has created.
 */
using Android.Views;
using Com.Cognex.Mobile.Barcode.Sdk;
using RalvaRio.Core.Services;
using static RalvaRio.Util.Helpers.Constants;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.CurrentActivity;
using System;
using System.Threading.Tasks;

namespace RalvaRio.Platform.Droid.Services
{
	public class DroidBarCodeScannerService : BarCodeScannerService
	{
		/// <summary>
		/// Null while no scanner is attached; AddScanner sets it and RemoveScanner clears it.
		/// </summary>
		private ReaderDevice readerDevice;
		private DroidBarCodeScannerDelegate readerDeviceDelegate;
		/// <summary>
		/// Fetched again through GetContainer on every access, so it may be null.
		/// </summary>
		private ViewGroup scannerContainer => GetContainer<ViewGroup>();

		public override string LicenseKey => AppService.FrameworkSettings.BarCodeScanner.LicenseKey;

		public DroidBarCodeScannerService(IAppService appService, INavigationService navigationService, IPermissionService permissionService, ILoggingService loggingService) : base(appService, navigationService, permissionService, loggingService)
		{
		}

		public override Task Initialize<T>(T scannerContainer, BarCodeScanner.ConfigTypes configType)
		{
			// The delegate must exist before AddScanner runs, because AddScanner registers it as
			// the device listener and passes it to Connect.
			readerDeviceDelegate = new DroidBarCodeScannerDelegate(this);
			return base.Initialize(scannerContainer, configType);
		}

		public override void Dispose(bool disposing)
		{
			// Checking IsDisposed means the delegate is disposed once, and only on an explicit
			// dispose.
			if (!IsDisposed && disposing)
			{
				// Dispose of the reader delegate
				readerDeviceDelegate.Dispose();
				readerDeviceDelegate = null;
			}
			base.Dispose(disposing);
		}

		protected override Task AddScanner()
		{
			try
			{
				// Need to remove the scanner first before adding a new instance, some devices will not error out if
				// this happens
				if (readerDevice != null)
				{
					// RemoveScanner finishes synchronously, so readerDevice is null once it
					// returns.
					RemoveScanner();

					// Also need to manually set new scanner
					Task retryConnectDelay = Task.Run(async () =>
					{
						await Task.Delay(TimeSpan.FromSeconds(0.1f));
						Xamarin.Forms.Device.BeginInvokeOnMainThread(() => AddScanner());
					});
					return Task.FromResult(0);
				}

				// Make sure the container exists
				if (scannerContainer == null && BarCodeScanner.PageMode != BarCodeScanner.PageModes.Preview && BarCodeScanner.PageMode != BarCodeScanner.PageModes.Display)
				{
					throw new Exception("The scanner container element could not be found.");
				}

				readerDevice = ReaderDevice.GetPhoneCameraDevice(CrossCurrentActivity.Current.Activity, 0, 4, scannerContainer, LicenseKey);

				readerDevice.SetReaderDeviceListener(readerDeviceDelegate);

				// Connect checks that readerDevice was assigned just above, but not whether it is
				// null.
				Connect();

				// Start scanning after a slight delay as this helps prevent the camera from freezing up
				Task scanningStartDelayTask = Task.Run(async () =>
				{
					await Task.Delay(startDelay);
					Xamarin.Forms.Device.BeginInvokeOnMainThread(() => StartScanning());
				});

				// Reached only if no step above threw; after an exception the flag keeps its
				// previous value.
				IsInitialized = true;
			}
			catch (Exception exception)
			{
				LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "initialize the barcode scanner")), false);
			}
			return Task.FromResult(0);
		}

		private void Connect()
		{
			try
			{
				// Connects only when the device reports Available and is not already connected, so
				// repeated calls do not reconnect.
				if (readerDevice.GetAvailability() == ReaderDevice.Availability.Available && readerDevice.ConnectionState != Com.Cognex.Dataman.Sdk.ConnectionState.Connected)
				{
					readerDevice.Connect(readerDeviceDelegate);
				}
			}
			catch (Exception exception)
			{
				LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "connect to the barcode scanner")));
			}
		}

		private void Disconnect()
		{
			try
			{
				if (readerDevice == null)
				{
					return;
				}
				if (readerDevice.ConnectionState != Com.Cognex.Dataman.Sdk.ConnectionState.Disconnected)
				{
					readerDevice.Disconnect();
				}
			}
			catch (Exception exception)
			{
				LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "disconnect from the barcode scanner")));
			}
		}

		protected override Task RemoveScanner()
		{
			try
			{
				if (readerDevice != null)
				{
					// The listener is cleared before disconnecting and disposing, so the delegate
					// is no longer registered on a device being torn down.
					readerDevice.SetReaderDeviceListener(null);
					Disconnect();

					readerDevice.Dispose();
					readerDevice = null;
				}
			}
			catch (Exception exception)
			{
				LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "dispose of the barcode scanner")));
			}

			// Cleared even if teardown threw, so the next AddScanner takes the creation path.
			IsInitialized = false;

			return Task.FromResult(0);
		}

		public override Task LoadSettings()
		{
			try
			{
				// Config types other than General and License enable no symbologies.
				switch (ConfigType)
				{
					case BarCodeScanner.ConfigTypes.General:
						// Enable the symbologies
						LoadSymbology(Symbology.C39);
						LoadSymbology(Symbology.C93);
						LoadSymbology(Symbology.C128);
						LoadSymbology(Symbology.Datamatrix);
						LoadSymbology(Symbology.Dotcode);
						LoadSymbology(Symbology.Qr);
						break;
					case BarCodeScanner.ConfigTypes.License:
						// Enable the symbologies
						LoadSymbology(Symbology.Pdf417);
						break;

				}
			}
			catch (Exception exception)
			{
				LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "load the barcode scanner settings")));
			}

			return Task.FromResult(0);
		}

		public override Task StartScanning()
		{
			try
			{
				// With no device, calling StartScanning on a null readerDevice throws, and the
				// catch below logs it.
				readerDevice.StartScanning();
			}
			catch (Exception exception)
			{

				LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "start scanning")));
			}
			return Task.FromResult(0);
		}

		private void LoadSymbology(Symbology symbology)
		{
			try
			{
				// The delegate is passed again so it receives the result of this setting change.
				readerDevice.SetSymbologyEnabled(symbology, true, readerDeviceDelegate);
			}
			catch (Exception exception)
			{
				LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "load the scanner settings")));
			}
		}
	}
}

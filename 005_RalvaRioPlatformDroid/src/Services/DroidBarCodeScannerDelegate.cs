/*
 * Bridges reader callbacks to DroidBarCodeScannerService. A connection without error makes the
 * service load its settings, and each batch of read results is reduced to its good reads and
 * passed on as one list. The availability, connection-state and symbology callbacks do nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Cognex.Mobile.Barcode.Sdk;
using RalvaRio.Util.Models;

namespace RalvaRio.Platform.Droid.Services
{
    /// <summary>
    /// Listens to the Cognex reader for the scanner service: once connected the symbologies are
    /// loaded, and the good reads are handed to the service as results.
    /// </summary>
    public class DroidBarCodeScannerDelegate : Java.Lang.Object, ReaderDevice.IReaderDeviceListener, ReaderDevice.IOnConnectionCompletedListener, ReaderDevice.IOnSymbologyListener
    {
        private readonly DroidBarCodeScannerService service;

        public DroidBarCodeScannerDelegate(DroidBarCodeScannerService service)
        {
            this.service = service;
        }

        public void OnAvailabilityChanged(ReaderDevice reader)
        {
        }

        public void OnConnectionStateChanged(ReaderDevice reader)
        {
        }

        public void OnConnectionCompleted(ReaderDevice reader, Java.Lang.Throwable error)
        {
            // A failed connection is ignored here, so settings are loaded only after a connection
            // succeeds.
            if (error == null)
            {
                service.LoadSettings();
            }
        }

        public void OnSymbologyEnabled(ReaderDevice reader, Symbology symbology, bool enabled, Java.Lang.Throwable error)
        {
        }

        public void OnReadResultReceived(ReaderDevice reader, ReadResults results)
        {
            // Walks the results by index, and a null batch gives an empty range. For example,
            // three results with one good read yield a one-item list marked Success.
            var barCodes = Enumerable.Range(0, results?.Count ?? 0)
                .Select(index => results.GetResultAt(index))
                .Where(result => result.IsGoodRead)
                .Select(result => new BarCodeScanResult { BarCode = result.ReadString, Success = true })
                .ToList();
            // An empty list is not reported, so the service hears nothing when no read was good.
            if (barCodes.Any())
            {
                service.ResultsRead(barCodes);
            }
        }
    }
}

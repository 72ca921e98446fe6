/*
 * Barcode scanner contract. Initialize binds a scanner container of any class type together with a
 * configuration type, and GetContainer returns that container typed. StartScanning begins reading,
 * ResultsRead receives each batch of results, and Uninitialize undoes the binding.
 */
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IBarCodeScannerService : IBaseService
    {
        string LicenseKey { get; }
        bool IsInitializing { get; set; }
        bool IsInitialized { get; set; }
        BarCodeScanner.ConfigTypes ConfigType { get; }

        T GetContainer<T>() where T : class;
        Task Initialize<TC>(TC scannerContainer, BarCodeScanner.ConfigTypes configType) where TC : class;
        Task Uninitialize();
        Task LoadSettings();
        Task StartScanning();
        Task ResultsRead(List<BarCodeScanResult> results);
    }
}

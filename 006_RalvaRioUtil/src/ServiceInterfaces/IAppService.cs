/*
 * Application-wide service contract that exposes app identity, storage paths, OS and screen facts,
 * lifecycle state, framework settings and theme. It splits initialization into a pre-login step
 * and a post-login step, and VerifyInit reports as a bool whether initialization holds.
 * IsInitialized is settable so that the initialization flow can record its progress.
 */
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.ViewModels;
using System;
using System.Threading.Tasks;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IAppService : IBaseService
    {
        string AppName { get; }
        string AppPackageId { get; }
        AppTypes AppType { get; }
        string AppPath { get; }
        string AssetsPath { get; }
        string VideosStoragePath { get; }
        string CustomerPhotosStoragePath { get; }
        string TempStoragePath { get; }

        Version OsVersion { get; }
        double ScreenWidth { get; }
        double ScreenHeight { get; }
        bool IsInForeground { get; }
        /// <summary>
        /// Settable, unlike IsInForeground, so lifecycle handlers can store the current state here.
        /// </summary>
        AppStates AppState { get; set; }
        int NotificationsAppId { get; }
        FrameworkSettings FrameworkSettings { get; }
        Theme Theme { get; }        
        string CustomUriScheme { get; }
        bool IsInitialized { get; set; }

        Task PreLoginInit();
        Task PostLoginInit();
        Task<bool> VerifyInit(bool showAlert = true);
        void OpenDeviceSettings();
        void HideKeyboard(bool clearFocus = false);
    }
}

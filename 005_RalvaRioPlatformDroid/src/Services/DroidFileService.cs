/*
 * Reads Android files and maps file extensions to MIME types. Reads whose path starts with
 * AppService.AssetsPath (compared case-insensitively) are served from the app's packaged assets
 * through Application.Context.Assets. Any other path goes to the base FileService. When a read
 * fails, the exception is logged along with the requested path, and the caller receives whatever
 * response object existed at that point, so failures are not rethrown. ToPlatformFileTypes turns a
 * comma-separated extension list into a list of distinct MIME types, such as for a file picker
 * filter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using RalvaRio.Core.Services;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Android.Webkit;
using Util = RalvaRio.Util;

namespace RalvaRio.Platform.Droid.Services
{
    /// <summary>
    /// A platform file writing and reading service for Android devices
    /// </summary>
    public class DroidFileService : FileService
    {
        public DroidFileService(IAppService AppService,
                                IClientService clientService,
                                ILoggingService logger)
                                : base(AppService,
                                       clientService,
                                       logger)
        {
        }

        /// <summary>
        /// Reads a file from Android's "Assets" folder as a string
        /// </summary>
        public override FileResponse<string> ReadAllText(string filePath)
        {
            var response = new FileResponse<string>();
            try
            {
                // An asset path is stripped of the AssetsPath prefix and opened relative to the
                // assets root. For example, AssetsPath followed by "data/x.json" opens
                // "data/x.json".
                if (filePath.StartsWith(AppService.AssetsPath, StringComparison.OrdinalIgnoreCase))
                {
                    // String.Replace removes every occurrence of AssetsPath in the path, not only
                    // the leading one.
                    var actualPath = filePath.Replace(AppService.AssetsPath, string.Empty);
                    var assets = Application.Context.Assets;
                    using (var reader = new StreamReader(assets.Open(actualPath)))
                    {
                        response.Result = reader.ReadToEnd();
                        response.Success = true;
                    }
                }
                else
                {
                    // The base result replaces the local response entirely, and any exception the
                    // base call throws is still caught and logged below.
                    response = base.ReadAllText(filePath);
                }
            }
            catch (Exception ex)
            {
                // The path is recorded under the FilePath key so the logged exception shows which
                // file failed.
                var loggingProps = new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>() 
                { 
                    { 
                        FileExceptionLoggingInfo.LoggingPathKeys.FilePath,
                        filePath 
                    } 
                };

                var fileExceptionLoggingInfo = new FileExceptionLoggingInfo(
                    ex,
                    Logger.CallerFullName(GetType(), nameof(ReadAllText)),
                    loggingProps);

                LogException(fileExceptionLoggingInfo);
            }
            return response;
        }

        /// <summary>
        /// Reads a file from Android's "Assets" folder as a byte[]
        /// </summary>
        public override FileResponse<byte[]> ReadAllBytes(string filePath)
        {
            var response = new FileResponse<byte[]>();
            try
            {
                if (filePath.StartsWith(AppService.AssetsPath, StringComparison.OrdinalIgnoreCase))
                {
                    var actualPath = filePath.Replace(AppService.AssetsPath, string.Empty);
                    var assets = Application.Context.Assets;
                    // The StreamReader here only disposes the asset stream. The bytes are copied
                    // from its BaseStream, so no text decoding takes place.
                    using (var reader = new StreamReader(assets.Open(actualPath)))
                    {
                        byte[] bytes = null;
                        using (var ms = new MemoryStream())
                        {
                            // The whole asset is buffered in memory before being returned as an
                            // array.
                            reader.BaseStream.CopyTo(ms);
                            bytes = ms.ToArray();
                        }
                        response.Result = bytes;
                        response.Success = true;
                    }
                }
                else
                {
                    response = base.ReadAllBytes(filePath);
                }
            }
            catch (Exception ex)
            {
                var loggingProps = new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>()
                {
                    { 
                        FileExceptionLoggingInfo.LoggingPathKeys.FilePath,
                        filePath 
                    }
                };

                var fileExceptionLoggingInfo = new FileExceptionLoggingInfo(
                    ex,
                    Logger.CallerFullName(GetType(), nameof(ReadAllBytes)),
                    loggingProps);

                LogException(fileExceptionLoggingInfo);
            }
            return response;
        }

        #region Service Methods

        public override List<string> ToPlatformFileTypes(string extensions)
        {
            var fileTypes = new List<string>();
            try
            {
                // A null, empty or whitespace-only input returns an empty list without touching
                // the MIME map.
                if (string.IsNullOrWhiteSpace(extensions))
                {
                    return fileTypes;
                }
                // For example, " .CSV, .bmp,,png" is lowercased and has its dots and spaces
                // removed, giving "csv,bmp,,png". Splitting with RemoveEmptyEntries then drops the
                // empty entry, giving ["csv", "bmp", "png"].
                var extensionsList = extensions
                    .ToLower()
                    .Replace(".", string.Empty)
                    .Replace(" ", string.Empty)
                    .Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)
                    .ToList();
                
                foreach (var extension in extensionsList)
                {
                    // The map can return null or empty for an unknown extension. Such an extension
                    // adds nothing, and the Contains check keeps each type once, in first-seen
                    // order.
                    var fileType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
                    if (!string.IsNullOrEmpty(fileType) && !fileTypes.Contains(fileType))
                    {
                        fileTypes.Add(fileType);
                    }

                    // text/csv and image/bmp are added whenever their extension appears, whatever
                    // the map returned. If the map gives a different type, both types end up in
                    // the list.
                    if (extension.Equals("csv", StringComparison.OrdinalIgnoreCase)
                        && !fileTypes.Contains("text/csv"))
                    {
                        fileTypes.Add("text/csv");
                    }

                    if (extension.Equals("bmp", StringComparison.OrdinalIgnoreCase)
                        && !fileTypes.Contains("image/bmp"))
                    {
                        fileTypes.Add("image/bmp");
                    }
                }
            }
            catch (Exception ex)
            {
                // When an exception occurs, it is logged with a generic message, and the types
                // collected so far are still returned.
                LogException(new ExceptionLoggingInfo(
                    ex,
                    Logger.CallerFullName(GetType(), nameof(ToPlatformFileTypes)),
                    string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, $"convert to a platform-specific file types list")));
            }
            return fileTypes;
        }

        #endregion Service Methods

    }
}

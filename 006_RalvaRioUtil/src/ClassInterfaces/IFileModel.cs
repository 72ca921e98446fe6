/*
 * Describes a loggable file: a Guid, a name, local and remote paths, a size, and its content as
 * raw bytes or as Base64 text.
 */
using System;
using RalvaRio.Util.ClassInterfaces.Logging;

namespace RalvaRio.Util.ClassInterfaces {
    public interface IFileModel: ILogItem {
        Guid Guid { get; set; }
		string FileName { get; set; }
		string LocalPath { get; set; }
		string RemotePath { get; set; }
		int FileSize { get; set; }
		byte[] Data { get; set; }
		string Base64Data { get; set; }
    }
}

/*
 * File validation outcomes; OK is the zero member, so an unset value reads as OK.
 */
namespace RalvaRio.Util.Models
{
    public enum ValidationResultTypes
    {
        OK,
        MaxSizeExceeded,
        MaxCombinedSizeExceeded,
        MaxFilesExceeded,
        InvalidFileType,
        EmptyFile,
        AlreadyAttached,
        Error
    }
}

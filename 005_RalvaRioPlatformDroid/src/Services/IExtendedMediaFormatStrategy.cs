/*
 * Extends the transcoder's media format strategy with settable audio and video exception
 * properties that callers can read.
 */
using System;
using Android.Media;
using Android.Util;
using Net.Ypresto.Androidtranscoder.Format;

namespace RalvaRio.Platform.Droid.Services
{
    public interface IExtendedMediaFormatStrategy : IMediaFormatStrategy
    {
        Exception AudioFormatException
        {
            get;
            set;
        }

        Exception VideoFormatException
        {
            get;
            set;
        }
    }
}

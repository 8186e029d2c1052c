// Stand-in for Bass.Net (Un4seen's .NET wrapper of BASS), which no registry here serves: only the members GameEnd's Audio uses; there is no sound device.
using System;

namespace Un4seen.Bass
{
    public delegate void SYNCPROC(int handle, int channel, int data, IntPtr user);

    [Flags]
    public enum BASSFlag
    {
        BASS_SAMPLE_FLOAT = 1,
        BASS_STREAM_PRESCAN = 2,
        BASS_STREAM_DECODE = 4,
        BASS_STREAM_AUTOFREE = 8,
        BASS_MIXER_PAUSE = 16,
        BASS_MIXER_DOWNMIX = 32
    }

    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT
    }

    public enum BASSConfig
    {
        BASS_CONFIG_BUFFER,
        BASS_CONFIG_UPDATEPERIOD
    }

    public enum BASSAttribute
    {
        BASS_ATTRIB_VOL
    }

    public enum BASSSync
    {
        BASS_SYNC_STALL
    }

    public enum BASSActive
    {
        BASS_ACTIVE_STOPPED,
        BASS_ACTIVE_PLAYING
    }

    public static class BassNet
    {
        public static void Registration(string email, string key)
        {
        }
    }

    /// <summary>
    /// The BASS calls. No device can be opened, so nothing is created or played: handles are 0
    /// and calls that would act return false.
    /// </summary>
    public static class Bass
    {
        public static int BASS_PluginLoad(string file)
        {
            return 0;
        }

        public static bool BASS_Init(int device, int frequency, BASSInit flags, IntPtr window)
        {
            return false;
        }

        public static bool BASS_SetConfig(BASSConfig option, int value)
        {
            return false;
        }

        public static bool BASS_Free()
        {
            return false;
        }

        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            return 0;
        }

        public static bool BASS_StreamFree(int handle)
        {
            return false;
        }

        public static long BASS_ChannelGetLength(int handle)
        {
            return 0;
        }

        public static double BASS_ChannelBytes2Seconds(int handle, long position)
        {
            return 0;
        }

        public static bool BASS_ChannelSlideAttribute(int handle, BASSAttribute attribute, float value, int time)
        {
            return false;
        }

        public static int BASS_ChannelSetSync(int handle, BASSSync type, long parameter, SYNCPROC procedure, IntPtr user)
        {
            return 0;
        }

        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            return false;
        }

        public static bool BASS_ChannelStop(int handle)
        {
            return false;
        }
    }

    public static class Utils
    {
        /// <summary>
        /// Formats seconds as "MMSS" (00:00) asks, or else as "HHMMSS" (00:00:00).
        /// </summary>
        public static string FixTimespan(double seconds, string format)
        {
            TimeSpan time = TimeSpan.FromSeconds(seconds);
            if (format == "MMSS")
            {
                return string.Format("{0:00}:{1:00}", (int)time.TotalMinutes, time.Seconds);
            }
            return string.Format("{0:00}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
        }
    }
}

// Stand-in for Bass.Net (Un4seen's .NET wrapper of BASS), which no registry here serves: only the mixer members GameEnd's Audio uses; there is no sound device.
namespace Un4seen.Bass.AddOn.Mix
{
    /// <summary>
    /// The BASSmix calls. Without a device no mixer is created (handle 0) and no channel is active.
    /// </summary>
    public static class BassMix
    {
        public static int BASS_Mixer_StreamCreate(int frequency, int channels, BASSFlag flags)
        {
            return 0;
        }

        public static bool BASS_Mixer_StreamAddChannel(int mixer, int channel, BASSFlag flags)
        {
            return false;
        }

        public static bool BASS_Mixer_ChannelPlay(int channel)
        {
            return false;
        }

        public static long BASS_Mixer_ChannelGetPosition(int channel)
        {
            return 0;
        }

        public static BASSActive BASS_Mixer_ChannelIsActive(int channel)
        {
            return BASSActive.BASS_ACTIVE_STOPPED;
        }
    }
}

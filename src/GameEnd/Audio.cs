/*
 * Plays one music track at a time through the BASS library, routing a decoding stream into a
 * stereo mixer and fading the track out near its end. The constructor initialises the output
 * device against the main window and prepares an update timer and a stall callback. Load then
 * replaces any previous track with a fresh mixer and a paused source channel, and Play unpauses
 * that channel. While the mixer produces sound, the timer polls the remaining time and starts a
 * volume slide once it drops below the fade threshold. All state lives in one AudioControl
 * instance shared by these methods.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Mix;
using Un4seen.Bass.AddOn.Tags;
using GameEnd.Utilities;

namespace GameEnd
{
    public class Audio
    {
        #region Classes

        /// <summary>
        /// Holds the mutable playback state: the current mixer and track handles, the timer, and
        /// the fade parameters that Load resets for each new track.
        /// </summary>
        class AudioControl
        {
            /// <summary>
            /// These are the extensions Load accepts, matched by exact string equality against
            /// StringHelper.GetFileExtension, so each entry carries its leading dot.
            /// </summary>
            public readonly string[] FileExtensions = {
                ".nsf",
                ".nsfe",
                ".gbs",
                ".spc",
                ".dst",
                ".vgm",
                ".vgz",
                ".hes",
                ".mp3",
                ".wav",
                ".aiff",
                ".mp2",
                ".mp1",
                ".ogg",
                ".ogx",
                ".flac",
                ".xm",
                ".mod",
                ".it"
            };

            public int Mixer { get; set; } = 0;
            public SYNCPROC MixerStallSync { get; set; }
            public Track CurrentTrack { get; set; }
            public DispatcherTimer AudioUpdateTimer { get; set; }
            public Dispatcher Dispatcher { get; set; }
            public double PrevSeconds { get; set; }
            /// <summary>
            /// FadeAtTime is the number of seconds remaining at which the fade starts, and
            /// FadeOutTime is the fade length in milliseconds; the tick handler shrinks both for
            /// tracks shorter than five seconds.
            /// </summary>
            public double FadeAtTime { get; set; } = 4.5;
            public double TotalTime { get; set; } = 0;
            public int FadeOutTime { get; set; } = 4000;
            /// <summary>
            /// Set once a fade has begun so that later ticks do not restart the slide; Stop clears
            /// it.
            /// </summary>
            public bool IsFading { get; set; } = false;
        }
        /// <summary>
        /// Wraps one file as a BASS decoding channel. Construction throws ArgumentException when no
        /// tags can be read, and leaves Channel at 0 when the stream cannot be created.
        /// </summary>
        class Track
        {
            public string FilePath = string.Empty;

            public Track(string filePath)
            {
                FilePath = filePath;
                Tags = BassTags.BASS_TAG_GetFromFile(FilePath);

                if (Tags == null)
                {
                    throw new ArgumentException("File not valid!");                  
                }
                CreateStream();
            }
            public override string ToString()
            {
                return string.Format("{0} [{1}]", Tags, Utils.FixTimespan(Tags.duration, "HHMMSS"));
            }
            public TAG_INFO Tags { get; set; }
            public int Channel { get; set; }
            public long TrackLength { get; set; }
            private bool CreateStream()
            {
                // The decode flag means the channel is not played directly but is pulled by the
                // mixer; prescan makes the byte length exact for the remaining-time calculation.
                Channel = Bass.BASS_StreamCreateFile(FilePath, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_PRESCAN | BASSFlag.BASS_STREAM_DECODE);
                if (Channel == 0)
                {
                    return false;
                }
                else
                {
                    // The length is in bytes of decoded float data; the tick handler converts it
                    // to seconds with BASS_ChannelBytes2Seconds.
                    TrackLength = Bass.BASS_ChannelGetLength(Channel);
                }
                return true;
            }
        }

        #endregion

        private AudioControl AudioController { get; set; }
        
        public Audio()
        {
            AudioController = new AudioControl();

            BassNet.Registration("user@example.com", "BASS_REGISTRATION_KEY");
            Bass.BASS_PluginLoad("basszxtune.dll");
            Bass.BASS_PluginLoad("bassflac.dll");

            // The main window must already exist, because its handle is passed to the device; the
            // timer and the stall callback are only created when initialisation succeeds.
            if (Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, new WindowInteropHelper(Application.Current.MainWindow).Handle))
            {
                // Sets a 200 ms playback buffer that is refreshed every 20 ms.
                Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_BUFFER, 200);
                Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_UPDATEPERIOD, 20);
                AudioController.Dispatcher = Application.Current.MainWindow.Dispatcher;
                AudioController.AudioUpdateTimer = new DispatcherTimer { Interval = new TimeSpan(50) };
                AudioController.AudioUpdateTimer.Tick += audioUpdateTimer_Tick;
                // The delegate is kept in a property so the same instance can be passed to every
                // mixer that Load creates.
                AudioController.MixerStallSync = new SYNCPROC(OnMixerStall);
            }
        }
        /// <summary>
        /// BASS calls this when the mixer stalls or resumes, so the timer is only touched through
        /// the main window's dispatcher. Data 0 stops polling, and any other value restarts it.
        /// </summary>
        private void OnMixerStall(int handle, int channel, int data, IntPtr user)
        {
            AudioController.Dispatcher.BeginInvoke(new Action(() => {
                if (data == 0)
                {
                    AudioController.AudioUpdateTimer.Stop();
                    return;
                }
                AudioController.AudioUpdateTimer.Start();
            }));
        }
        /// <summary>
        /// Computes the remaining seconds as the track length minus the mixer's position in the
        /// source, converted to seconds. The first tick after a Load records that value as the
        /// total time.
        /// </summary>
        private void audioUpdateTimer_Tick(object sender, EventArgs e)
        {
            if (AudioController.CurrentTrack == null)
            {
                return;
            }

            long soundFilePosition = BassMix.BASS_Mixer_ChannelGetPosition(AudioController.CurrentTrack.Channel);
            string timeRemaining = Utils.FixTimespan(Bass.BASS_ChannelBytes2Seconds(AudioController.CurrentTrack.Channel, AudioController.CurrentTrack.TrackLength - soundFilePosition), "HHMMSS");
            double totalSeconds = Bass.BASS_ChannelBytes2Seconds(AudioController.CurrentTrack.Channel, AudioController.CurrentTrack.TrackLength - soundFilePosition);
            
            if (AudioController.TotalTime <= 0)
            {
                AudioController.TotalTime = TimeSpan.Parse(timeRemaining).TotalSeconds;
                // Short tracks fade from their midpoint. For example, a 3 second track gets
                // FadeAtTime 1.5 and FadeOutTime Convert.ToInt16(1.5) * 1000 = 2000 ms, because
                // the conversion rounds halves to even.
                if (AudioController.TotalTime < 5)
                {
                    AudioController.FadeAtTime = AudioController.TotalTime / 2;
                    AudioController.FadeOutTime = Convert.ToInt16(AudioController.FadeAtTime) * 1000;
                }
            }

            // Fade out track as it almost comes to an end
            if (totalSeconds <= AudioController.FadeAtTime &&
                AudioController.PrevSeconds != AudioController.FadeAtTime &&
                !AudioController.IsFading)
            {
                // Slides the volume to zero over FadeOutTime milliseconds; with the defaults the
                // fade starts at 4.5 seconds remaining and lasts 4 seconds.
                Bass.BASS_ChannelSlideAttribute(AudioController.CurrentTrack.Channel, BASSAttribute.BASS_ATTRIB_VOL, 0.0f, AudioController.FadeOutTime);
                AudioController.IsFading = true;
            }
            AudioController.PrevSeconds = totalSeconds;
        }

        public bool Load(string filePath)
        {                       
            // Unknown extensions are rejected before the file system is touched; both failures
            // show a message box and return false.
            if (!AudioController.FileExtensions.Any(ext => StringHelper.GetFileExtension(filePath).Equals(ext)))
            {
                MessageBox.Show($"Incompatible audio format. Compatible formats are: {string.Join(", ", AudioController.FileExtensions)}", "Error");
                return false;
            }
            if (!System.IO.File.Exists(filePath))
            {
                MessageBox.Show($"Failed to find audio file at path: {filePath}", "Error");
                return false;
            }

            // Frees the previous source channel and mixer before building new ones, then resets
            // the fade state so the next tick recomputes it for this track.
            if (AudioController.CurrentTrack != null)
            {
                Bass.BASS_StreamFree(AudioController.CurrentTrack.Channel);
                Bass.BASS_StreamFree(AudioController.Mixer);
            }
            AudioController.TotalTime = 0;
            AudioController.FadeAtTime = 4.5;
            AudioController.FadeOutTime = 4000;

            AudioController.Mixer = BassMix.BASS_Mixer_StreamCreate(44100, 2, BASSFlag.BASS_SAMPLE_FLOAT);
            if (AudioController.Mixer == 0)
            {
                // BASS_Free releases the whole BASS device, not only the failed mixer.
                Bass.BASS_Free();
                return false;
            }
            else
            {
                // The stall sync switches the update timer on and off as the mixer resumes or
                // stalls.
                Bass.BASS_ChannelSetSync(AudioController.Mixer, BASSSync.BASS_SYNC_STALL, 0, 
                    AudioController.MixerStallSync, IntPtr.Zero);
                Bass.BASS_ChannelPlay(AudioController.Mixer, false);
            }

            AudioController.CurrentTrack = new Track(filePath);
            if (AudioController.CurrentTrack.Channel == 0)
            {
                return false;
            }
            // The source joins the mixer paused, so nothing is heard until Play. Downmix fits it
            // to the mixer's two channels, and autofree releases it when it ends.
            BassMix.BASS_Mixer_StreamAddChannel(AudioController.Mixer, AudioController.CurrentTrack.Channel, BASSFlag.BASS_MIXER_PAUSE | 
                                                                                                BASSFlag.BASS_MIXER_DOWNMIX | 
                                                                                                BASSFlag.BASS_STREAM_AUTOFREE);
            return true;
        }
        public void Play(uint loops)
        {
            // Does nothing when the track is already playing; otherwise it unpauses the current
            // source channel inside the mixer.
            if (IsPlaying())
            {
                return;
            }
            Stop();
            BassMix.BASS_Mixer_ChannelPlay(AudioController.CurrentTrack.Channel);
        }
        public void Stop()
        {
            AudioController.IsFading = false;
            if (!IsPlaying())
            {
                return;
            }
            Bass.BASS_ChannelStop(AudioController.CurrentTrack.Channel);
            Bass.BASS_StreamFree(AudioController.CurrentTrack.Channel);
            Bass.BASS_StreamFree(AudioController.Mixer);
        }
        public bool IsPlaying()
        {
            // Asks the mixer about the source channel, so a paused source counts as not playing;
            // with no track loaded the state is treated as stopped.
            return (AudioController.CurrentTrack != null ? BassMix.BASS_Mixer_ChannelIsActive(AudioController.CurrentTrack.Channel) : BASSActive.BASS_ACTIVE_STOPPED) == BASSActive.BASS_ACTIVE_PLAYING; 
        }
        /// <summary>
        /// Releases the track, the mixer and the BASS device itself.
        /// </summary>
        public void Dispose()
        {
            if (AudioController.CurrentTrack != null)
            {
                Bass.BASS_ChannelStop(AudioController.CurrentTrack.Channel);
                Bass.BASS_StreamFree(AudioController.CurrentTrack.Channel);
            }
            Bass.BASS_StreamFree(AudioController.Mixer);
            Bass.BASS_Free();
        }
    }
}

// Stand-in for Meta.Vlc.Wpf (package Meta.Vlc.Wpf), which no registry here serves: only the video player members GameEnd uses; it decodes and draws nothing.
using System;
using System.Windows;
using Meta.Vlc.Interop.Media;

namespace Meta.Vlc
{
    public class ObjectEventArgs<T> : EventArgs
    {
        public ObjectEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}

namespace Meta.Vlc.Interop.Media
{
    public enum MediaState
    {
        NothingSpecial,
        Opening,
        Buffering,
        Playing,
        Paused,
        Stopped,
        Ended,
        Error
    }
}

namespace Meta.Vlc.Wpf
{
    public enum EndBehavior
    {
        Nothing,
        Stop,
        Repeat
    }

    /// <summary>
    /// A video player that keeps the loaded path and reports Play and Stop, but plays nothing: a media
    /// that does not repeat ends as soon as it plays. Its members may be called from any thread; it
    /// reports its state on its own Dispatcher.
    /// </summary>
    public class VlcPlayer : FrameworkElement
    {
        private string MediaPath;

        public event EventHandler<ObjectEventArgs<MediaState>> StateChanged;

        public float Position { get; set; }

        public EndBehavior EndBehavior { get; set; }

        public void LoadMedia(string path)
        {
            MediaPath = path;
        }

        public void Play()
        {
            if (MediaPath != null)
            {
                RaiseStateChanged(MediaState.Playing);
                if (EndBehavior != EndBehavior.Repeat)
                {
                    RaiseStateChanged(MediaState.Ended);
                }
            }
        }

        public void Stop()
        {
            RaiseStateChanged(MediaState.Stopped);
        }

        private void RaiseStateChanged(MediaState state)
        {
            Dispatcher.Invoke(() => StateChanged?.Invoke(this, new ObjectEventArgs<MediaState>(state)));
        }
    }
}

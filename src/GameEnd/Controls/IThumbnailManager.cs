/*
 * Maps a Game to the ImageSource used as its thumbnail.
 */
using System.Windows.Media;

namespace GameEnd.Controls
{
    public interface IThumbnailManager
    {
        ImageSource GetThumbnailSource(Game game);
    }
}

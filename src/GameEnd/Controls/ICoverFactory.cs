/*
 * Builds an ICover for a Game from its position and the current position.
 */
namespace GameEnd.Controls
{
    public interface ICoverFactory
    {
        ICover NewCover(Game game, int coverPos, int currentPos);
    }
}

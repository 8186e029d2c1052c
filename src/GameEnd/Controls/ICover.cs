/*
 * Contract for a 3D scene item: animated by index, matched against meshes, destroyed.
 */
using System.Windows.Media.Media3D;

namespace GameEnd.Controls
{
    public interface ICover
    {
        void Animate(int index, bool animate);
        bool Matches(MeshGeometry3D mesh);
        void Destroy();
    }
}

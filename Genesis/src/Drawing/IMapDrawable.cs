using System.Drawing;

namespace Genesis.Drawing
{
    /// <summary>
    /// Something a StaticViewer draws on one of its cells: a ground tile, a static or the cursor.
    /// </summary>
    public interface IMapDrawable
    {
        Point Cell { get; set; }

        StaticViewer Viewer { get; }

        void Draw(Graphics g);

        bool IsVisible(Point point);
    }
}

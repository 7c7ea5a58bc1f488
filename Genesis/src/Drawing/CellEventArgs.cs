/*
 * Carries the column and row of a clicked cell in a StaticViewer's grid, both fixed when it is
 * built; the viewer creates one from the tile under the pointer when it raises CellClick.
 */
using System;

namespace Genesis.Drawing
{
    /// <summary>
    /// The cell of a StaticViewer that was clicked.
    /// </summary>
    public class CellEventArgs : EventArgs
    {
        #region Variables

        private int x;
        private int y;

        #endregion

        #region Properties

        public int X
        {
            get { return this.x; }
        }

        public int Y
        {
            get { return this.y; }
        }

        #endregion

        #region Constructors

        public CellEventArgs(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace Genesis
{
    /// <summary>
    /// A map compiler: its identity and its named tile directions (see TileDirections).
    /// </summary>
    public abstract class BaseCompiler
    {
        private Dictionary<byte, TileDirection> tileDirections = new Dictionary<byte, TileDirection>();

        public abstract Guid ID { get; }

        /// <summary>
        /// Also the file name of its tile directions, Name + ".TD.xml".
        /// </summary>
        public abstract string Name { get; }

        public Dictionary<byte, TileDirection> TileDirections
        {
            get { return this.tileDirections; }
        }

        /// <summary>
        /// Registers the compiler's own tile directions and saves them to its .TD.xml file.
        /// </summary>
        public abstract void DefaultTileDirections();

        public override string ToString()
        {
            return this.Name;
        }
    }

    /// <summary>
    /// The compiler the program creates itself. Its keys run 0 upwards in list order, which the
    /// pattern editor's direction lists rely on.
    /// </summary>
    public sealed class GenesisCompiler : BaseCompiler
    {
        private static readonly Guid id = new Guid("206834e0-2e14-4a7b-953a-575ffe24bafc");

        private static readonly string[] directions = new string[]
        {
            "None",
            "North", "East", "South", "West",
            "North East", "South East", "South West", "North West",
            "North East (Inner)", "South East (Inner)", "South West (Inner)", "North West (Inner)"
        };

        public override Guid ID
        {
            get { return id; }
        }

        public override string Name
        {
            get { return "Genesis"; }
        }

        public override void DefaultTileDirections()
        {
            Genesis.TileDirections tiles = new Genesis.TileDirections();
            tiles.Directions = new TileDirection[directions.Length];

            for (int i = 0; i < directions.Length; i++)
            {
                tiles.Directions[i] = new TileDirection((byte)i, directions[i]);
                Manager.RegisterTileDirection(this, tiles.Directions[i]);
            }

            tiles.Save(this);
        }
    }

    public class CompilePiece
    {
    }

    public class CompileEventArgs : EventArgs
    {
    }
}

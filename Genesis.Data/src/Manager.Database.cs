using System;
using System.Collections.Generic;
using System.Linq;

namespace Genesis
{
    /// <summary>
    /// The databases: the core data that ships with the program and the user's own over it.
    /// </summary>
    public static partial class Manager
    {
        #region Variables

        /// <summary>
        /// The altitudes by Z, filled by Altitudes.Load.
        /// </summary>
        internal static Dictionary<sbyte, Altitude> altitudeTable = new Dictionary<sbyte, Altitude>();

        private static Dictionary<int, StaticSetGroup> staticGroups = new Dictionary<int, StaticSetGroup>();

        /// <summary>
        /// The default generic patterns; pattern i is placed for map and static direction i + 1.
        /// </summary>
        private static readonly string[] genericPatterns = new string[]
        {
            "BBBAAAAAA", "AABAABAAB", "AAAAAABBB", "BAABAABAA",
            "BBBAABAAB", "AABAABBBB", "BAABAABBB", "BBBBAABAA",
            "AABAAAAAA", "AAAAAAAAB", "AAAAAABAA", "BAAAAAAAA"
        };

        #endregion

        #region Properties

        /// <summary>
        /// The user's database, over the core one.
        /// </summary>
        public static G2Database G2DB { get; private set; }

        /// <summary>
        /// The core database, which the database update writes.
        /// </summary>
        public static G2Database G2CoreDB { get; private set; }

        public static Dictionary<sbyte, Altitude> AltitudeTable
        {
            get { return altitudeTable; }
        }

        /// <summary>
        /// The static set groups by ID.
        /// </summary>
        public static Dictionary<int, StaticSetGroup> StaticGroups
        {
            get { return staticGroups; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the core and user databases from the registered folders, writes the core's
        /// default data where it is missing and loads the altitudes and static set groups.
        /// </summary>
        public static void InitializeCore()
        {
            Bucket database = GlobalSettings.Buckets["Genesis 2"]["v2.5"]["Database"];

            G2CoreDB = new G2Database(database["InstallPath"].Value, null);
            G2DB = new G2Database(database["Path"].Value, G2CoreDB);
            CreateCoreData();

            Altitudes.Load(G2DB);
            staticGroups = new Dictionary<int, StaticSetGroup>();

            foreach (StaticSetGroup group in StaticSetGroups.Load(G2DB).Groups)
            {
                staticGroups[group.ID] = group;
            }
        }

        /// <summary>
        /// The altitudes, two terrains (grass and dirt, which the static editors lay their grid
        /// on), the single and generic patterns and an altitude table of Z 0 for every direction
        /// of the loaded compilers.
        /// </summary>
        private static void CreateCoreData()
        {
            if (Altitudes.Load(G2CoreDB) == null)
            {
                new Altitudes().Save(G2CoreDB);
            }

            if (XmlGenesis.Load<Terrains>(G2CoreDB, "Terrains") == null)
            {
                Terrains terrains = new Terrains();
                terrains.TerrainList[0].Name = "Grass";
                terrains.TerrainList[0].TileID = 0x3;
                terrains.TerrainList[0].Color = RGB.Set(0, 128, 0);
                terrains.TerrainList[1].Name = "Dirt";
                terrains.TerrainList[1].TileID = 0x71;
                terrains.TerrainList[1].Color = RGB.Set(128, 64, 0);
                terrains.Save(G2CoreDB);
            }

            if (G2CoreDB.Find("Terrains", "Patterns")[G2CoreDB.DefaultSinglePattern] == null)
            {
                Patterns single = new Patterns() { Name = "Single", Guid = G2CoreDB.DefaultSinglePattern.ToRaw() };
                single.PatternList = new Pattern[] { new Pattern("AAAAAAAAA", new TileDirection(0, null), new TileDirection(0, null)) };
                single.Save(G2CoreDB);
            }

            if (G2CoreDB.Find("Terrains", "Patterns")[G2CoreDB.DefaultGenericPattern] == null)
            {
                Patterns generic = new Patterns() { Name = "Generic", Guid = G2CoreDB.DefaultGenericPattern.ToRaw() };
                generic.PatternList = new Pattern[genericPatterns.Length];

                for (int i = 0; i < genericPatterns.Length; i++)
                {
                    TileDirection direction = new TileDirection((byte)(i + 1), null);
                    generic.PatternList[i] = new Pattern(genericPatterns[i], direction, direction);
                }

                generic.Save(G2CoreDB);
            }

            if (G2CoreDB.Find("Terrains", "Altitudes")[G2CoreDB.DefaultAltitude] == null)
            {
                List<AltitudeMap> list = new List<AltitudeMap>();

                foreach (BaseCompiler compiler in Compilers.Values)
                {
                    foreach (TileDirection direction in compiler.TileDirections.Values)
                    {
                        list.Add(new AltitudeMap(direction) { Type = AltitudeType.Map });
                        list.Add(new AltitudeMap(direction) { Type = AltitudeType.Static });
                    }
                }

                XmlGenesis.Save(G2CoreDB, new Genesis.AltitudeTable() { Name = "Global", Guid = G2CoreDB.DefaultAltitude.ToRaw(), AltitudeList = list.Distinct().ToArray() });
            }
        }

        #endregion
    }
}

/*
 * Holds a named set of terrain patterns, each with a sequence number and map and static tile
 * directions, serialized to XML under a "Genesis" root. Inherit merges a parent set into this one
 * by sequence number. Update rebuilds the whole list from a web service response and saves it to
 * the core database. SetInherit is passed to every pattern in turn, and ToSql emits one insert row
 * for the set itself.
 */
namespace Genesis
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    [Serializable, XmlRoot("Genesis")]
    [Database("Terrains", "Patterns")]
    public sealed class Patterns : XmlGenesis
    {
        private string attrName;
        private Pattern[] patterns;

        /// <summary>
        /// Returns the shared static array itself, not a copy.
        /// </summary>
        public static string[] PatternLetters
        {
            get
            {
                return Patterns.patternLetters;
            }
        }

        [XmlAttribute("Name")]
        public string AttrName
        {
            get
            {
                return this.attrName;
            }
            set
            {
                this.attrName = value;
            }
        }

        [XmlArrayItem("Pattern"), XmlArray("Patterns")]
        public Pattern[] PatternList
        {
            get
            {
                return this.patterns;
            }
            set
            {
                this.patterns = value;
            }
        }

        public Patterns()
        {
            this.FileType = GenesisFileType.Pattern;
            // An empty array rather than null lets Inherit and SetInherit read Length without a
            // null check.
            this.patterns = new Pattern[0];
        }

        #region Inherit
        public override void Inherit(XmlGenesis parent)
        {
            // A parent of any other type leaves this set's list unchanged.
            if (parent is Patterns)
            {
                Patterns parentPatterns = (Patterns)parent;
                List<Pattern> values = new List<Pattern>();
                // Data.DataMode is this set's own mode; outside Inherit mode the parent is
                // ignored and the own list is copied unchanged.
                if (Data.DataMode == DataModeType.Inherit)
                {
                    // Parent patterns go in first, with any Parent mode switched to Inherit.
                    for (int i = 0; i < parentPatterns.patterns.Length; i++)
                    {
                        Pattern pattern = parentPatterns.patterns[i];
                        if (pattern.DataMode == DataModeType.Parent) pattern.DataMode = DataModeType.Inherit;
                        values.Add(pattern);
                    }
                    // Each own pattern is matched against the merged entries by Sequence. Override
                    // or Ignore replaces the entry, and Inherit merges itself into it. Example:
                    // parent sequences 1 and 2, plus own Override 2 and own Parent 3, give parent
                    // 1, own 2 and own 3.
                    for (int i = 0; i < this.patterns.Length; i++)
                    {
                        Pattern pattern = this.patterns[i];
                        for (int j = 0; j < values.Count; j++)
                        {
                            if (pattern.Sequence == values[j].Sequence)
                            {
                                if (pattern.DataMode == DataModeType.Override || pattern.DataMode == DataModeType.Ignore)
                                {
                                    values[j] = pattern;
                                }
                                else if (pattern.DataMode == DataModeType.Inherit)
                                {
                                    values[j].Inherit(pattern);
                                }
                            }
                        }
                        // A pattern that is not in the list after matching is appended only in
                        // Override or Parent mode, so an unmatched Inherit or Ignore pattern is
                        // dropped.
                        if (!values.Contains(pattern))
                        {
                            if (pattern.DataMode == DataModeType.Override || pattern.DataMode == DataModeType.Parent)
                            {
                                values.Add(pattern);
                            }
                        }
                    }
                    this.patterns = values.ToArray();
                }
                else
                {
                    // Outside Inherit mode the own patterns are rebuilt into a fresh array, and
                    // the parent contributes nothing.
                    for (int i = 0; i < this.patterns.Length; i++)
                    {
                        values.Add(this.patterns[i]);
                    }
                    this.patterns = values.ToArray();
                }
            }
        }
        #endregion Inherit

        #region Services
        internal void Update(int version, Web.Services.PatternResponse response)
        {
            Web.Services.PatternResponse.Pattern[] responsePatterns = response.Patterns;
            // The previous list is replaced entirely. D1 becomes MapTileDirection and D2 becomes
            // StaticTileDirection by a direct cast, and every new pattern is marked Parent.
            this.patterns = new Pattern[responsePatterns.Length];
            for (int i = 0; i < responsePatterns.Length; i++)
            {
                Web.Services.PatternResponse.Pattern pattern = responsePatterns[i];
                this.patterns[i] = new Pattern() { DataMode = DataModeType.Parent, Sequence = pattern.Sequence, 
                                                   MapTileDirection = (TileDirection)pattern.D1, StaticTileDirection = (TileDirection)pattern.D2 };
            }
            // Version is set before Save so that the saved data carries the adjusted number.
            this.Version = version - 1;
            XmlGenesis.Save<Patterns>(Manager.G2CoreDB, this);
        }
        #endregion Services

        #region Interface Implementation

        public override void SetInherit()
        {
            for (int i = 0; i < this.patterns.Length; i++)
            {
                Pattern pattern = this.patterns[i];
                pattern.SetInherit();
                // Writing the pattern back keeps the array in step with the result of SetInherit,
                // even if Pattern is a value type.
                this.patterns[i] = pattern;
            }
        }

        public void Save(G2Database db)
        {
            XmlGenesis.Save<Patterns>(db, this);
        }

        public void ToSql(System.IO.StreamWriter writer)
        {
            // Only the set header (Guid, Name, Version) is written, not the individual patterns.
            writer.Write("INSERT INTO [G2Patterns] ( [Guid], [Name], [Version] ) VALUES ( ");
            writer.Write("'{0}', ", this.Guid);
            // Single quotes in Name are doubled so that it stays inside one SQL string literal. A
            // null Name formats as empty between the quotes.
            writer.Write("'{0}', ", this.Name == null ? null : this.Name.Replace("'", "''"));
            writer.Write("{0} );", this.Version);
            writer.WriteLine();
        }
        #endregion Interface Implementation

        private static readonly string[] patternLetters = { "A", "B", "C", "D", "E", "F", "G", "H", "I" };
    }
}

/*
 * Holds the list of terrain transition entries, loads and saves it through a G2Database, and
 * merges it with a parent registry. Each RegisterEntry keeps its patterns in two forms: a text
 * sequence such as "A=01,B=12" and a parsed list of TransitionPattern key and byte pairs.
 * FromSequence builds the list from the text, ToSequence rebuilds the text from the list, and
 * entries compare and hash by that text alone. Load parses every entry's sequence after reading,
 * so the pattern lists are filled before lookups such as GetEntriesByTerrain run. Inherit combines
 * entries by sequence according to each one's DataMode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Linq;


namespace Genesis
{
    [Serializable]
    [Database("Registry")]
    [XmlRoot("Genesis")]
    public sealed class Registry : XmlGenesis
    {

        #region Static Registry
        /// <summary>
        /// When the database has no registry, a new empty one is created and saved at once so the
        /// next load finds it; either way UpdateSequences runs last to parse the sequences.
        /// </summary>
        public static Registry Load(G2Database db)
        {
            Registry registry = Load<Registry>(db, "Registry");
            if (registry == null)
            {
                registry = new Registry();
                registry.Save(db);
            }

            registry.UpdateSequences();
            return registry;
        }
        
        #endregion

        #region Variables

        private RegisterEntry[] entries;
        #endregion

        #region Properties

        [XmlArray("Entries")]
        [XmlArrayItem("Register")]
        public RegisterEntry[] Entries
        {
            set { entries = value; }
            get { return entries; }
        }
        #endregion
        #region Constructors
        public Registry()
        {
            this.Name = "Registry";
            this.FileType = GenesisFileType.Registry;
            this.entries = new RegisterEntry[0];
        }
        #endregion

        /// <summary>
        /// Updates the Registry from parent Registry.
        /// </summary>
        internal void Update(Web.Services.RegistryResponse response)
        {
            // Every current entry is dropped and replaced by one per response entry, each holding
            // only its sequence; the result is then saved to the core database.
            entries = new RegisterEntry[response.Entries.Length];
            for (int i = 0; i < entries.Length; i++)
            {
                Web.Services.RegistryResponse.RegistryEntry entry = response.Entries[i];
                // DataMode is set before Sequence, so the setter leaves Parent unchanged; it
                // parses the patterns because the new text differs from the constructor's empty
                // string.
                entries[i] = new RegisterEntry()
                {
                    DataMode = DataModeType.Parent,
                    Sequence = entry.Sequence
                };
            }
            Save(Manager.G2CoreDB);
        }
        public override void Inherit(XmlGenesis parent)
        {
            #region Registry Inheritance
            if (parent is Registry)
            {
                Registry reg = (Registry)parent;

                // In Inherit mode the result starts from the parent's entries, and this registry's
                // own entries override or extend them; in any other mode only this registry's own
                // entries are kept.
                List<RegisterEntry> newEntries = new List<RegisterEntry>(entries.Length);
                if (this.Data.DataMode == DataModeType.Inherit)
                {
                    for (int i = 0; i < reg.entries.Length; i++)
                    {
                        RegisterEntry entry = reg.entries[i];
                        // Entries are objects shared with the parent, so relabelling Parent as
                        // Inherit also changes the parent's own entry.
                        if (entry.DataMode == DataModeType.Parent)
                            entry.DataMode = DataModeType.Inherit;
                        newEntries.Add(entry);
                    }
                    for (int i = 0; i < this.entries.Length; i++)
                    {
                        RegisterEntry entry = this.entries[i];

                        for (int j = 0; j < newEntries.Count; j++)
                        {
                            // Matching is by sequence text: Override or Ignore puts this
                            // registry's entry in place of the parent's, and Inherit marks the
                            // parent's entry as Inherit and copies the sequence into it.
                            if(entry.Sequence == newEntries[j].Sequence)
                            {
                                if (entry.DataMode == DataModeType.Override || entry.DataMode == DataModeType.Ignore)
                                    newEntries[j] = entry;
                                else if (entry.DataMode == DataModeType.Inherit)
                                    newEntries[j].Inherit(entry);
                            }
                        }

                        // Contains uses Equals, which compares sequences, so an entry that matched
                        // above is not added twice; an unmatched entry is added only in Override
                        // or Parent mode, and one in any other mode is dropped.
                        if (!newEntries.Contains(entry))
                            if(entry.DataMode == DataModeType.Override || entry.DataMode == DataModeType.Parent)
                                newEntries.Add(entry);
                    }
                }
                else
                {
                    for (int i = 0; i < this.entries.Length; i++)
                        newEntries.Add(this.entries[i]);
                }

                entries = newEntries.ToArray();
            } 
            #endregion
        }

        /// <summary>
        /// Marks each entry as Inherit unless it is Override or Ignore.
        /// </summary>
        public override void SetInherit()
        {
            for (int i = 0; i < entries.Length; i++)
            {
                entries[i].SetInherit();
            }
        }

        public void UpdateSequences()
        {
            for (int j = 0; j < entries.Length; j++)
            {
                entries[j].FromSequence();                
            }
        }

        public static List<RegisterEntry> GetEntriesByTerrain(Registry reg, byte id)
        {
            // Returns the entries whose first pattern's ID equals id; every entry must already be
            // parsed and hold at least one pattern, since index 0 is read.
            return reg.entries.Where(e => { return (e.TransitionPatterns[0].ID == id); }).ToList(); 
        }

        public void Save(G2Database db)
        {
            Save(db, this);
        }
    }

    [Serializable]
    public sealed class RegisterEntry : IInheritable, IEquatable<RegisterEntry>
    {
        #region Variables
        string seq;
        List<TransitionPattern> tPatterns;
        DataModeType dMode;
        #endregion

        #region Properties
        [XmlAttribute("Sequence")]
        public string Sequence
        {
            // A new value that differs from the current one replaces the text and reparses the
            // patterns. Any assignment made in Inherit mode, even of the same text, switches the
            // entry to Override.
            set
            {
                if (seq != value && seq != null)
                {
                    seq = value;
                    FromSequence();
                }
                if (dMode == DataModeType.Inherit)
                    dMode = DataModeType.Override;
            }
            get { return seq; }
        }
        [XmlIgnore()]
        public List<TransitionPattern> TransitionPatterns
        {
            get { return tPatterns; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Starts in Parent mode with empty text and no patterns; because the text is not null, the
        /// Sequence setter accepts a first value.
        /// </summary>
        public RegisterEntry()
        {
            this.dMode = DataModeType.Parent;
            seq = "";
            tPatterns = new List<TransitionPattern>();
        }
        #endregion

        public override string ToString()
        {
            return string.Format("Sequence: {0}", seq);
        }

        public void FromSequence()
        {
            // Empty text leaves the current pattern list as it is.
            if (seq.Length == 0)
                return;

            tPatterns.Clear();
            // Each comma-separated part must have the form key=number, taking the key's first
            // character and the number as a byte, so "A=01,B=12" gives ('A', 1) and ('B', 12); a
            // part without '=' or a number outside 0-255 throws.
            foreach (string sp in this.seq.Split(new char[] { ',' }))
            {
                string[] cpair = sp.Split(new char[] { '=' });
                tPatterns.Add(new TransitionPattern(cpair[0][0], Convert.ToByte(cpair[1])));
            }
        }

        public void ToSequence()
        {
            // Works as the inverse of FromSequence: each pattern is written as key=ID with at
            // least two digits and joined by commas, so ('A', 1) and ('B', 12) give "A=01,B=12".
            seq = "";
            for (int i = 0; i < tPatterns.Count; i++)
            {
                TransitionPattern p = tPatterns[i];
                seq += String.Format("{0}={1:D2}", p.PatternKey, p.ID);

                if (i < tPatterns.Count - 1)
                    seq += ",";
            }
        }

        #region Equals
        /// <summary>
        /// Hashing and both Equals overloads use only the sequence text, so entries with equal text
        /// match whatever their mode or pattern list.
        /// </summary>
        public override int GetHashCode()
        {
            return seq.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is RegisterEntry))
            {
                return false;
            }
            RegisterEntry x = (RegisterEntry)obj;
            if (this.seq != x.seq)
                return false;
            return true;
        }

        public bool Equals(RegisterEntry other)
        {
            if (this.seq != other.seq)
                return false;
            return true;
        } 
        #endregion

        public void ToSql(StreamWriter writer)
        {
            // Single quotes are doubled to keep the text inside the SQL string literal, so A'B is
            // written as 'A''B'.
            writer.WriteLine("INSERT INTO [G2RegistryEntry] ( [Sequence] ) VALUES ( '{0}' );",
                seq == null ? seq : seq.Replace("'", "''"));
        }

        #region IInheritable Members
        [XmlAttribute("Mode")]
        public DataModeType DataMode { get { return dMode; } set { dMode = value; } }

        /// <summary>
        /// Takes the parent's sequence text and switches to Inherit; the pattern list is not
        /// reparsed here.
        /// </summary>
        public void Inherit(object parent)
        {
            if (parent is RegisterEntry)
            {
                RegisterEntry e = (RegisterEntry)parent;
                dMode = DataModeType.Inherit;
                seq = e.seq;
            }
        }

        public void SetInherit()
        {
            if (dMode != DataModeType.Override && dMode != DataModeType.Ignore)
                dMode = DataModeType.Inherit;
        }
        #endregion
    }

    /// <summary>
    /// Represents a terrain transition pattern.
    /// </summary>
    public struct TransitionPattern : IEquatable<TransitionPattern>
    {
        #region Properties
        /// <summary>
        /// Character key identifier in base sequence
        /// </summary>
        private char patternKey;
        private byte id;

        public char PatternKey { get { return patternKey; } set { patternKey = value; } }
        public byte ID { get { return id; } set { id = value; } }
        #endregion
        #region Constructors
        public TransitionPattern(char pKey, byte id)
        {
            this.patternKey = pKey;
            this.id = id;
        }
        #endregion
        #region Equals
        public override string ToString()
        {
            // Prints the key with the ID in decimal and in hex, so 'A' with 12 gives "A 12 (0C)".
            return string.Format("{0} {1:D2} ({1:X2})", this.patternKey, this.id);
        }

        public override int GetHashCode()
        {
            // XORs the key's hash with the ID, so equal patterns always hash alike, in line with
            // both Equals overloads.
            return patternKey.GetHashCode() ^ id;
        }

        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is TransitionPattern))
            {
                return false;
            }
            TransitionPattern x = (TransitionPattern)obj;
            if (this.patternKey != x.patternKey)
                return false;
            if (this.id != x.id)
                return false;
            return true;
        }



        public bool Equals(TransitionPattern other)
        {
            if (this.patternKey != other.patternKey)
                return false;
            if (this.id != other.id)
                return false;
            return true;
        }
        #endregion
    }
}

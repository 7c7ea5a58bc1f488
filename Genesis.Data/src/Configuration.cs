/*
 * Keeps a tree of named string buckets and stores it as XML in a hidden global.cfg file, in a
 * fixed folder under the user's application data folder. Load deserializes the file and then walks
 * the tree with InternalLoad to rebuild the name-keyed dictionaries, because XmlSerializer only
 * fills the serialized lists. Save writes the whole object back, with a .bak copy so that a failed
 * write can be rolled back. BucketCollection keeps a list and a dictionary of the same buckets,
 * and its indexer creates missing buckets in both, so a lookup by name never returns null.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace Genesis
{
    [Serializable]
    [XmlRoot("Configuration")]
    public class Configuration
    {
        private BucketCollection buckets;
        /// <summary>
        /// Filled by InternalLoad with the top-level buckets, then handed to the loaded
        /// configuration as its root dictionary, so it is replaced on every Load.
        /// </summary>
        private static Dictionary<string, Bucket> globalList;

        [XmlElement("Storage")]
        public BucketCollection Buckets
        {
            get { return buckets; }
            set { buckets = value; }
        }

        public Configuration()
        {
            buckets = new BucketCollection();
        }

        #region Static

        /// <summary>
        /// Leaves globalConfig null when the folder or the file is missing, so callers must check
        /// for null before use.
        /// </summary>
        public static void Load(out Configuration globalConfig)
        {
            globalConfig = null;

            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elrilix Studios");

            if (Directory.Exists(directory))
            {
                string globalFile = Path.Combine(directory, "global.cfg");

                if (File.Exists(globalFile))
                {
                    File.SetAttributes(globalFile, FileAttributes.Normal);
                    using (FileStream source = File.OpenRead(globalFile))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
                        globalConfig = (Configuration)serializer.Deserialize(source);
                    }
                    // Rebuilds the dictionaries that deserialization skips; for a root bucket A
                    // holding child B, globalList["A"] = A and A.Buckets.Buckets["B"] = B.
                    globalList = new Dictionary<string, Bucket>();
                    InternalLoad(globalConfig.buckets, null);
                    globalConfig.buckets.Buckets = globalList;
                    // The file is hidden again after reading, matching the state Save leaves it
                    // in.
                    File.SetAttributes(globalFile, FileAttributes.Hidden);
                }
            }
        }

        /// <summary>
        /// Recurses depth-first through each bucket's child collection; a null collection ends that
        /// branch.
        /// </summary>
        private static void InternalLoad(BucketCollection current, Bucket parent)
        {
            if (current != null)
            {
                for (int i = 0; i < current.BucketList.Count; i++)
                {
                    Bucket bc = current.BucketList[i];

                    if (parent == null)
                    {
                        // Indexing instead of Add means that when two siblings share a name the
                        // later one wins in the dictionary, while both stay in the list.
                        globalList[bc.Name] = bc;
                    }
                    else
                    {
                        parent.Buckets.Buckets[bc.Name] = bc;
                    }

                    InternalLoad(bc.Buckets, bc);
                }
            }
        }

        #endregion

        public void Save()
        {
            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elrilix Studios");

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            string file = Path.Combine(directory, "global.cfg");

            if (File.Exists(file))
            {
                // The hidden flag is cleared first because .NET refuses to create or overwrite a
                // hidden file, and File.Create below overwrites this one.
                File.SetAttributes(file, FileAttributes.Normal);
                // If writing fails the backup is copied back, leaving the previous settings in
                // place, and the exception is rethrown.
                File.Copy(file, file + ".bak", true);
            }

            try
            {
                using (FileStream source = File.Create(file))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
                    serializer.Serialize(source, this);
                }
                System.IO.File.SetAttributes(file, FileAttributes.Hidden);

                // When there was no earlier file there is no backup, and File.Delete on a missing
                // path does not throw.
                File.Delete(file + ".bak");
            }
            catch
            {
                if (File.Exists(file + ".bak"))
                {
                    File.Copy(file + ".bak", file, true);
                    File.Delete(file + ".bak");
                }
                else
                {
                    // With no previous settings the partly written file is removed.
                    File.Delete(file);
                }

                throw;
            }
        }

        public void Delete()
        {
            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elrilix Studios");

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            string file = Path.Combine(directory, "global.cfg");

            // Does nothing if there is no file; note that the folder is still created.
            if (File.Exists(file))
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
        }
    }

    #region Buckets

    /// <summary>
    /// The XML holds only BucketList; Buckets is rebuilt from it by Configuration.InternalLoad, so
    /// code that fills BucketList directly must also update Buckets.
    /// </summary>
    [Serializable]
    public class BucketCollection
    {
        private List<Bucket> buckets;
        private Dictionary<string, Bucket> bucketEntries;

        [XmlIgnore]
        public Dictionary<string, Bucket> Buckets
        {
            get
            {
                return bucketEntries;
            }
            set
            {
                bucketEntries = value;
            }
        }

        [XmlArray("Crate")]
        [XmlArrayItem("Bucket")]
        public List<Bucket> BucketList
        {
            get
            {
                return buckets;
            }
            set
            {
                buckets = value;
            }
        }

        public BucketCollection()
        {
            bucketEntries = new Dictionary<string, Bucket>();
            buckets = new List<Bucket>();
        }

        [XmlIgnore]
        public Bucket this[string name]
        {
            get
            {
                if (bucketEntries.ContainsKey(name))
                {
                    return bucketEntries[name];
                }
                else
                {
                    Bucket b = new Bucket(name);
                    buckets.Add(b);
                    return (bucketEntries[name] = b);
                }
            }
        }

        public void Clear(string name)
        {
            if (bucketEntries.ContainsKey(name))
            {
                try
                {
                    // List.Remove compares buckets with Bucket.Equals, which looks only at names,
                    // so it removes the first list entry with this name.
                    buckets.Remove(bucketEntries[name]);
                    bucketEntries.Remove(name);
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// A node with a name, an optional value and optional children; equality and the hash code
    /// depend on the name alone.
    /// </summary>
    [Serializable]
    public class Bucket : IEquatable<Bucket>
    {
        private string name;
        private string value;
        private BucketCollection buckets;

        [XmlAttribute("Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlAttribute("Value")]
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Null after deserialization when the element had no Storage child, since the
        /// parameterless constructor creates no collection.
        /// </summary>
        [XmlElement("Storage")]
        public BucketCollection Buckets
        {
            get { return buckets; }
            set { buckets = value; }
        }

        public Bucket()
        {
        }

        public Bucket(string name)
            : this()
        {
            this.name = name;
            this.value = null;
        }

        public Bucket(string name, string value)
            : this()
        {
            this.name = name;
            this.value = value;
        }

        [XmlIgnore]
        public Bucket this[string name]
        {
            // Creates the child collection on first use, so bucket["A"]["B"] builds the whole path
            // on demand.
            get
            {
                if (buckets == null)
                {
                    buckets = new BucketCollection();
                }
                return buckets[name];
            }
        }

        public override string ToString()
        {
            // For example, "Width = 10", or "Width = (value not set)" when the value is null or
            // empty.
            return name + " = " + (string.IsNullOrEmpty(value) ? "(value not set)" : value);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Bucket))
                return false;

            Bucket other = (Bucket)obj;

            if (other.name != this.name)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return name.GetHashCode();
        }

        public bool Equals(Bucket other)
        {
            if (other.name != this.name)
                return false;

            return true;
        }
    }

    #endregion
}

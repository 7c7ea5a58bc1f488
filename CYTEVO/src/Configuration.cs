/*
 * Persists a tree of named string settings as a hidden XML file, global.cfg, in an "Elrilix
 * Studios" folder under the user's application-data folder. Each level is a BucketCollection that
 * holds the same buckets twice: a list, which XmlSerializer reads and writes, and a name-keyed
 * dictionary for lookups, which serialization ignores. Load deserializes the list form and then
 * walks it to refill the dictionaries. Save writes the whole tree through a backup copy, so a
 * failed write brings back the previous file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace CYTEVO
{
	[Serializable]
	[XmlRoot("Configuration")]
	public class Configuration
	{
		BucketCollection buckets;

		[XmlElement("Storage")]
		public BucketCollection Buckets
		{
			get { return this.buckets; }
			set { this.buckets = value; }
		}

		public Configuration ()
		{
			this.buckets = new BucketCollection();
		}

		/// <summary>
		/// Top-level name index that InternalLoad fills during Load; it is then handed to the
		/// loaded root collection and is replaced on each Load.
		/// </summary>
		private static Dictionary<string, Bucket> globalList;

		public static void Load(out Configuration globalConfig)
		{
			// Stays null when the folder or file is absent, so callers must create a fresh
			// Configuration themselves.
			globalConfig = null;

			string elrilixPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elrilix Studios");

			if(Directory.Exists(elrilixPath))
			{
				string configFilePath = Path.Combine (elrilixPath, "global.cfg");

				if(File.Exists(configFilePath))
				{
					File.SetAttributes (configFilePath, FileAttributes.Normal);

					using(FileStream stream = File.OpenRead (configFilePath))
					{
						XmlSerializer deserializer = new XmlSerializer(typeof(Configuration));

						globalConfig = (Configuration)deserializer.Deserialize(stream);
					}

					// Deserialization fills only the lists, because the dictionaries are
					// XmlIgnore, so name lookups would see empty dictionaries until this rebuild
					// runs.
					globalList = new Dictionary<string, Bucket>();

					InternalLoad(globalConfig.buckets, null);

					globalConfig.buckets.Buckets = globalList;

					File.SetAttributes (configFilePath, FileAttributes.Hidden);
				}
			}
		}

		/// <summary>
		/// Copies each list entry into the dictionary of its own level: top-level buckets go to
		/// globalList and nested ones into the parent's collection. Leaf buckets saved without a
		/// Storage element come back with a null collection, where the recursion stops. If one list
		/// holds two buckets with the same name, the later one takes the dictionary slot and both
		/// stay in the list.
		/// </summary>
		static void InternalLoad(BucketCollection current, Bucket parent)
		{
			if(current != null)
			{
				for(int x = 0; x < current.BucketList.Count; x++)
				{
					Bucket bucket = current.BucketList [x];

					if(parent == null)
						globalList [bucket.Name] = bucket;
					else
						parent.Buckets.Buckets [bucket.Name] = bucket;

					InternalLoad (bucket.Buckets, bucket);
				}
			}
		}

		public void Save()
		{
			string elrilixPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elrilix Studios");

			if(!Directory.Exists(elrilixPath))
			{
				Directory.CreateDirectory (elrilixPath);
			}

			string configFilePath = Path.Combine (elrilixPath, "global.cfg");

			if(File.Exists(configFilePath))
			{
				File.SetAttributes (configFilePath, FileAttributes.Normal);
				// Overwrites a .bak left by an earlier interrupted save.
				File.Copy (configFilePath, configFilePath + ".bak", true);
			}

			// A failure while writing or hiding the file replaces the half-written file with the
			// backup, when one exists.
			try
			{
				using(FileStream stream = File.Create (configFilePath))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Configuration));

					serializer.Serialize(stream, this);
				}

				File.SetAttributes (configFilePath, FileAttributes.Hidden);

				File.Delete (configFilePath + ".bak");
			}
			catch
			{
				// The restored copy comes back without the Hidden attribute; the failure is passed on.
				if(File.Exists(configFilePath + ".bak"))
				{
					File.Copy(configFilePath + ".bak", configFilePath, true);
					File.Delete (configFilePath + ".bak");
				}

				throw;
			}
		}

		public void Delete()
		{
			string elrilixPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elrilix Studios");

			if(!Directory.Exists(elrilixPath))
			{
				Directory.CreateDirectory (elrilixPath);
			}

			string configFilePath = Path.Combine (elrilixPath, "global.cfg");

			if(File.Exists(configFilePath))
			{
				File.SetAttributes (configFilePath, FileAttributes.Normal);
				File.Delete(configFilePath);
			}
		}
	}

	[Serializable]
	public class BucketCollection
	{
		List<Bucket> buckets;

		/// <summary>
		/// Name index over the same Bucket objects as the list; the indexer and Clear keep the two
		/// in step.
		/// </summary>
		Dictionary<string, Bucket> bucketEntries;

		[XmlIgnore]
		public Dictionary<string, Bucket> Buckets
		{
			get { return this.bucketEntries; }
			set { this.bucketEntries = value; }
		}

		[XmlArray("Crate")]
		[XmlArrayItem("Bucket")]
		public List<Bucket> BucketList
		{
			get { return this.buckets; }
			set { this.buckets = value; }
		}

		public BucketCollection ()
		{
			this.bucketEntries = new Dictionary<string, Bucket>();
			this.buckets = new List<Bucket> ();
		}

		/// <summary>
		/// Get-or-create: a missing name adds a new valueless bucket to both the list and the
		/// dictionary, so a lookup never returns null, and just reading a name makes it part of the
		/// next Save.
		/// </summary>
		[XmlIgnore]
		public Bucket this[string name]
		{
			get
			{
				if(bucketEntries.ContainsKey(name))
					return bucketEntries[name];
				
				Bucket newBucket = new Bucket(name);
				this.buckets.Add (newBucket);
				return bucketEntries[name] = newBucket;
			}
		}

		/// <summary>
		/// List removal goes through Bucket.Equals, which matches on name, so the first list entry
		/// with that name is removed; unknown names are ignored.
		/// </summary>
		public void Clear(string name)
		{
			if(bucketEntries.ContainsKey(name))
			{
				try
				{
					this.buckets.Remove (bucketEntries [name]);
					this.bucketEntries.Remove (name);
				}
				catch
				{

				}
			}
		}
	}

	[Serializable]
	public class Bucket : IEquatable<Bucket>
	{
		string name;
		string value;
		/// <summary>
		/// Null until a child is first requested through the indexer, and after loading a bucket
		/// that was saved without children.
		/// </summary>
		BucketCollection buckets;

		[XmlAttribute("Name")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		[XmlAttribute("Value")]
		public string Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		[XmlElement("Storage")]
		public BucketCollection Buckets
		{
			get { return this.buckets; }
			set { this.buckets = value; }
		}

		public Bucket()
		{

		}

		public Bucket(string name) : this()
		{
			this.name = name;
			this.value = null;
		}

		public Bucket(string name, string value) : this()
		{
			this.name = name;
			this.value = value;
		}

		[XmlIgnore]
		public Bucket this[string name]
		{
			get
			{
				if(this.buckets == null)
				{
					this.buckets = new BucketCollection();
				}

				// Nested lookups such as b["Database"]["Path"] create every missing level on the
				// way.
				return this.buckets[name];
			}
		}

		/// <summary>
		/// A bucket named ExePath with no value gives "ExePath = (value not set)"; an empty string
		/// also counts as not set.
		/// </summary>
		public override string ToString ()
		{
			return this.name + " = " + (string.IsNullOrEmpty(this.value) ? "(value not set)" : this.value);
		}

		/// <summary>
		/// Equality and hashing compare only the name, ignoring Value and children.
		/// </summary>
		public override bool Equals (object obj)
		{
			if(obj == null || !(obj is Bucket))
				return false;

			Bucket other = (Bucket)obj;

			if(other.name != this.name)
				return false;

			return true;
		}

		public override int GetHashCode ()
		{
			return name.GetHashCode ();
		}

		#region IEquatable implementation
		public bool Equals (Bucket other)
		{
			if(other.name != this.name)
				return false;
			
			return true;
		}
		#endregion
	}
}

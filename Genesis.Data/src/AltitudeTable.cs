/*
 * Serializes a named list of altitude rules as XML and merges that list with a parent table during
 * inheritance. Inherit builds the merged list from the parent's entries plus this table's own, and
 * SetInherit passes the mode tagging on to every entry. Update replaces the list with entries from
 * a web service response and saves the table to the core database. ToSql emits only the table's
 * header row.
 */
namespace Genesis
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Genesis.Web.Services;

    [Database("Terrains", "Altitudes")]
    [XmlRoot("Genesis")]
    [Serializable]
    public sealed class AltitudeTable : XmlGenesis
    {
        private AltitudeMap[] altitudes;

        [XmlArray("Altitudes")]
        [XmlArrayItem("Altitude")]
        public AltitudeMap[] AltitudeList
        {
            get
            {
                return this.altitudes;
            }
            set
            {
                this.altitudes = value;
            }
        }

        public AltitudeTable() : base()
        {
            this.FileType = GenesisFileType.Altitude;
            // An empty array rather than null lets SetInherit and Inherit loop over a table that
            // has no entries.
            this.altitudes = new AltitudeMap[0];
        }

        public void Save(G2Database db)
        {
            AltitudeTable.Save(db, this);
        }

        public override void SetInherit()
        {
            for (Int32 i = 0; i < this.altitudes.Length; i++)
            {
                this.altitudes[i].SetInherit();
            }
        }

        public override void Inherit(XmlGenesis parent)
        {
            if (parent is AltitudeTable)
            {
                AltitudeTable table = parent as AltitudeTable;
                List<AltitudeMap> list = new List<AltitudeMap>();

                // Only a table whose own data is in Inherit mode merges with the parent; otherwise
                // the else branch keeps its own entries unchanged.
                if (base.Data.DataMode == DataModeType.Inherit)
                {
                    for (Int32 i = 0; i < table.altitudes.Length; i++)
                    {
                        // The parent's AltitudeMap objects go into the list as they are. As a
                        // result, the retagging here and the list[j].Inherit call below also
                        // change the parent table's entries.
                        AltitudeMap am = table.altitudes[i];

                        // Make sure to re-tag them as 'inherited' data from the top level parent. This shouldnt ever be the case, but protects against anomalies from bug fixes.
                        if (am.DataMode == DataModeType.Parent)
                        {
                            am.DataMode = DataModeType.Inherit;
                        }

                        list.Add(am);
                    }

                    // Rebase all the 'parent' or 'inherited' altitudes with our 'override'.
                    for (Int32 i = 0; i < this.altitudes.Length; i++)
                    {
                        AltitudeMap am = this.altitudes[i];
                        for (Int32 j = 0; j < list.Count; j++)
                        {
                            // Entries match on direction and type only. An own entry in Override
                            // or Ignore mode replaces the parent's entry, while one in Inherit
                            // mode copies its values into the parent's object.
                            if (am.Direction == list[j].Direction && am.Type == list[j].Type)
                            {
                                if (am.DataMode == DataModeType.Override || am.DataMode == DataModeType.Ignore)
                                {
                                    list[j] = am;
                                }
                                else if (am.DataMode == DataModeType.Inherit)
                                {
                                    list[j].Inherit(am);
                                }
                            }
                        }

                        // Take any leftovers and just add them in..
                        if (!list.Contains(am))
                        {
                            if (am.DataMode == DataModeType.Override || am.DataMode == DataModeType.Parent)
                            {
                                list.Add(am);
                            }
                        }
                    }
                }
                else
                {
                    for (Int32 i = 0; i < this.altitudes.Length; i++)
                    {
                        list.Add(this.altitudes[i]);
                    }
                }

                this.altitudes = list.ToArray();
            }
        }

        public void ToSql(StreamWriter writer)
        {
            writer.Write("INSERT INTO [G2AltitudeTable] ( [Guid], [Name], [Version] ) VALUES( ");

            writer.Write("'{0}', ", base.Guid);
            writer.Write("'{0}', ", base.Name == null ? null : base.Name.Replace("'", "''"));
            writer.Write("{0} );", base.Version);
            writer.WriteLine();
        }

        /// <summary>
        /// Rebuilds every entry from the response in Parent mode. DataMode comes first in the
        /// initializer, and because it is not Inherit, the later setters leave it as Parent. The
        /// stored version is one less than the argument; for example, 7 is saved as 6.
        /// </summary>
        internal void Update(Int32 version, AltitudeTablesResponse response)
        {
            AltitudeTablesResponse.AltitudeMap[] response_maps = response.AltitudeMaps;			
			this.altitudes = new AltitudeMap[response_maps.Length];
			for (Int32 i = 0; i < this.altitudes.Length; i++)
			{
				AltitudeTablesResponse.AltitudeMap amap = response_maps[i];

				this.altitudes[i] = new AltitudeMap
				{
					DataMode = DataModeType.Parent,
					Direction = (TileDirection)amap.Direction,
					Z = amap.Z,
					MaxZ = amap.MaxZ,
					Type = (AltitudeType)amap.Type,
				};
			}

			base.Version = version - 1;

			AltitudeTable.Save(Manager.G2CoreDB, this);
        }
    }
}

using System.Runtime.Serialization;

namespace Genesis.Web.Services
{
    /// <summary>
    /// An answer of the Genesis web service; it crosses the wire as the subclass it is.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ErrorResponse))]
    [KnownType(typeof(CurrentVersionResponse))]
    [KnownType(typeof(GuidCodeResponse))]
    [KnownType(typeof(DatabaseVersionResponse))]
    [KnownType(typeof(RegistryResponse))]
    [KnownType(typeof(PatternResponse))]
    [KnownType(typeof(AltitudeTablesResponse))]
    [KnownType(typeof(AltitudeColorsResponse))]
    public class ServiceResponse
    {
        #region Properties
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public int Status { get; set; }
        #endregion
    }

    /// <summary>
    /// The request failed; Message and Status tell why.
    /// </summary>
    [DataContract]
    public class ErrorResponse : ServiceResponse
    {
    }

    /// <summary>
    /// The newest program version.
    /// </summary>
    [DataContract]
    public class CurrentVersionResponse : ServiceResponse
    {
        #region Properties
        [DataMember]
        public int Major { get; set; }

        [DataMember]
        public int Minor { get; set; }

        [DataMember]
        public int Build { get; set; }

        [DataMember]
        public int Revision { get; set; }

        [DataMember]
        public RevisionType Stage { get; set; }
        #endregion
    }

    /// <summary>
    /// The forum user's unique ID.
    /// </summary>
    [DataContract]
    public class GuidCodeResponse : ServiceResponse
    {
        #region Properties
        [DataMember]
        public string Guid { get; set; }
        #endregion
    }

    /// <summary>
    /// The versions of the service's core data, one per versioned data set.
    /// </summary>
    [DataContract]
    public class DatabaseVersionResponse : ServiceResponse
    {
        #region Properties
        [DataMember]
        public int Patterns { get; set; }

        [DataMember]
        public int AltitudeTables { get; set; }

        [DataMember]
        public int AltitudeColors { get; set; }
        #endregion
    }

    /// <summary>
    /// The core registry entries.
    /// </summary>
    [DataContract]
    public class RegistryResponse : ServiceResponse
    {
        #region Properties
        [DataMember]
        public RegistryEntry[] Entries { get; set; }
        #endregion

        [DataContract]
        public class RegistryEntry
        {
            [DataMember]
            public string Sequence { get; set; }
        }
    }

    /// <summary>
    /// The core patterns; D1 and D2 are the map and static tile direction keys.
    /// </summary>
    [DataContract]
    public class PatternResponse : ServiceResponse
    {
        #region Properties
        [DataMember]
        public Pattern[] Patterns { get; set; }
        #endregion

        [DataContract]
        public class Pattern
        {
            [DataMember]
            public string Sequence { get; set; }

            [DataMember]
            public byte D1 { get; set; }

            [DataMember]
            public byte D2 { get; set; }
        }
    }

    /// <summary>
    /// The core altitude tables; Direction is a tile direction key, Type an AltitudeType value.
    /// </summary>
    [DataContract]
    public class AltitudeTablesResponse : ServiceResponse
    {
        #region Properties
        [DataMember]
        public AltitudeMap[] AltitudeMaps { get; set; }
        #endregion

        [DataContract]
        public class AltitudeMap
        {
            [DataMember]
            public byte Direction { get; set; }

            [DataMember]
            public sbyte Z { get; set; }

            [DataMember]
            public short MaxZ { get; set; }

            [DataMember]
            public byte Type { get; set; }
        }
    }

    /// <summary>
    /// The core altitude colours.
    /// </summary>
    [DataContract]
    public class AltitudeColorsResponse : ServiceResponse
    {
        #region Properties
        [DataMember]
        public Altitude[] Altitudes { get; set; }
        #endregion

        [DataContract]
        public class Altitude
        {
            [DataMember]
            public byte ID { get; set; }

            [DataMember]
            public byte Red { get; set; }

            [DataMember]
            public byte Green { get; set; }

            [DataMember]
            public byte Blue { get; set; }

            [DataMember]
            public sbyte Z { get; set; }
        }
    }
}

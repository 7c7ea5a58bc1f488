using System.Runtime.Serialization;

namespace Genesis.Web.Services
{
    /// <summary>
    /// A request to the Genesis web service; it crosses the wire as the subclass it is.
    /// </summary>
    [DataContract]
    [KnownType(typeof(CurrentVersionRequest))]
    [KnownType(typeof(UserCheckRequest))]
    [KnownType(typeof(DatabaseVersionRequest))]
    [KnownType(typeof(RegistryRequest))]
    [KnownType(typeof(PatternRequest))]
    [KnownType(typeof(AltitudeTablesRequest))]
    [KnownType(typeof(AltitudeColorsRequest))]
    public class ServiceRequest
    {
    }

    /// <summary>
    /// Asks for the newest program version (answered by CurrentVersionResponse).
    /// </summary>
    [DataContract]
    public class CurrentVersionRequest : ServiceRequest
    {
    }

    /// <summary>
    /// Asks for the forum user's unique ID (answered by GuidCodeResponse).
    /// </summary>
    [DataContract]
    public class UserCheckRequest : ServiceRequest
    {
        #region Properties
        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }
        #endregion
    }

    /// <summary>
    /// Asks for the versions of the service's core data (answered by DatabaseVersionResponse).
    /// </summary>
    [DataContract]
    public class DatabaseVersionRequest : ServiceRequest
    {
    }

    /// <summary>
    /// Asks for the core registry (answered by RegistryResponse).
    /// </summary>
    [DataContract]
    public class RegistryRequest : ServiceRequest
    {
    }

    /// <summary>
    /// Asks for the core patterns (answered by PatternResponse).
    /// </summary>
    [DataContract]
    public class PatternRequest : ServiceRequest
    {
    }

    /// <summary>
    /// Asks for the core altitude tables (answered by AltitudeTablesResponse).
    /// </summary>
    [DataContract]
    public class AltitudeTablesRequest : ServiceRequest
    {
    }

    /// <summary>
    /// Asks for the core altitude colours (answered by AltitudeColorsResponse).
    /// </summary>
    [DataContract]
    public class AltitudeColorsRequest : ServiceRequest
    {
    }
}

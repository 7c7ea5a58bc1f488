// Stands in for the maker's Genesis web service: answers each request from the XML files of its
// data folder: Accounts.xml for the forum accounts, <response type>.xml for everything else.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml.Serialization;
using Genesis.Web.Services;

namespace GenesisService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
    public class GenesisService : IGenesisService
    {
        #region Variables
        private static readonly Dictionary<Type, Type> answers = new Dictionary<Type, Type>()
        {
            { typeof(CurrentVersionRequest), typeof(CurrentVersionResponse) },
            { typeof(DatabaseVersionRequest), typeof(DatabaseVersionResponse) },
            { typeof(RegistryRequest), typeof(RegistryResponse) },
            { typeof(PatternRequest), typeof(PatternResponse) },
            { typeof(AltitudeTablesRequest), typeof(AltitudeTablesResponse) },
            { typeof(AltitudeColorsRequest), typeof(AltitudeColorsResponse) }
        };

        private readonly string data;
        #endregion

        public GenesisService(string data)
        {
            this.data = data;
        }

        public ServiceResponse Request(ServiceRequest request)
        {
            if (request is UserCheckRequest)
            {
                return this.CheckUser((UserCheckRequest)request);
            }

            Type type;
            if (request == null || !answers.TryGetValue(request.GetType(), out type))
            {
                return new ErrorResponse() { Status = 400, Message = "Unknown request." };
            }

            using (Stream stream = File.OpenRead(Path.Combine(this.data, type.Name + ".xml")))
            {
                return (ServiceResponse)new XmlSerializer(type).Deserialize(stream);
            }
        }

        private ServiceResponse CheckUser(UserCheckRequest request)
        {
            XElement account = XDocument.Load(Path.Combine(this.data, "Accounts.xml")).Root.Elements("Account")
                .FirstOrDefault(a => string.Equals((string)a.Attribute("Username"), request.Username, StringComparison.OrdinalIgnoreCase));

            if (account == null)
            {
                return new ErrorResponse() { Status = 404, Message = "No forum account has that name." };
            }

            if ((string)account.Attribute("Password") != request.Password)
            {
                return new ErrorResponse() { Status = 401, Message = "The password is wrong." };
            }

            return new GuidCodeResponse() { Guid = (string)account.Attribute("Guid") };
        }
    }
}

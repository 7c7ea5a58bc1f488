using System.ServiceModel;

namespace Genesis.Web.Services
{
    /// <summary>
    /// The client of the Genesis web service; its endpoint (contract Web.Services.IGenesisService)
    /// is named in the program's .config.
    /// </summary>
    public class GenesisServiceClient : ClientBase<IGenesisService>, IGenesisService
    {
        public GenesisServiceClient()
        {
        }

        public ServiceResponse Request(ServiceRequest request)
        {
            return this.Channel.Request(request);
        }
    }
}

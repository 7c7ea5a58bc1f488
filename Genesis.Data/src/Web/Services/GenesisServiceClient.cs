using System.ServiceModel;
using System.Threading;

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

        /// <summary>
        /// Runs without the caller's synchronization context: Mono's client may complete the call
        /// through it, which a window's thread blocked in this call never runs.
        /// </summary>
        public ServiceResponse Request(ServiceRequest request)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);

            try
            {
                return this.Channel.Request(request);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}

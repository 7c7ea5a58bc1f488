// Stands in for the maker's Genesis web service, which is not rebuilt here: hosts IGenesisService
// on the address from App.config (or the first argument) and answers from a data folder (the
// "data" folder beside it, or the second argument).
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Genesis.Web.Services;

namespace GenesisService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Address"];
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

            Start(address, data);
            Console.WriteLine("Genesis service stand-in listening on {0}, answering from {1}", address, data);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Opens the service at the address; the caller closes the returned host.
        /// </summary>
        public static ServiceHost Start(string address, string data)
        {
            ServiceHost host = new ServiceHost(new GenesisService(data));
            host.AddServiceEndpoint(typeof(IGenesisService), new BasicHttpBinding(), address);
            host.Open();
            return host;
        }
    }
}

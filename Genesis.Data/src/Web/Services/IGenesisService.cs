using System;
using System.CodeDom.Compiler;
using System.ServiceModel;


namespace Genesis.Web.Services
{
    [GeneratedCode("System.ServiceModel","3.0.0.0")]
    [ServiceContract(ConfigurationName="Web.Services.IGenesisService")]
    public interface IGenesisService {
        
        [OperationContract(Action="http://tempuri.org/IGenesisService/Request", ReplyAction="http://tempuri.org/IGenesisService/RequestResponse")]
        ServiceResponse Request([MessageParameter(Name="request")] ServiceRequest request1);
    }
}

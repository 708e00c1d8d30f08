// Stand-in for the GIS host's MapGISClientControl.WcfServiceClientFactory: makes the module's WCF
// proxies for a service address, on Utility.BasicBinding.
using System;
using System.ServiceModel;

namespace MapGISClientControl
{
    public static class WcfServiceClientFactory<TClient, TChannel>
        where TClient : ClientBase<TChannel>
        where TChannel : class
    {
        /// <summary>TClient made through its (Binding, EndpointAddress) constructor.</summary>
        public static TClient CreateServiceClient(Uri address)
        {
            return (TClient)Activator.CreateInstance(typeof(TClient), Utility.BasicBinding, new EndpointAddress(address));
        }
    }
}

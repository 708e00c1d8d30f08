// Stand-in for the GIS host's MapGISClientControl.Utility: the binding the module's proxies use.
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace MapGISClientControl
{
    public static class Utility
    {
        /// <summary>SOAP 1.1 over HTTP with quotas large enough for plan lists and media.</summary>
        public static Binding BasicBinding
        {
            get
            {
                return new BasicHttpBinding
                {
                    MaxBufferSize = int.MaxValue,
                    MaxReceivedMessageSize = int.MaxValue,
                    ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max
                };
            }
        }
    }
}

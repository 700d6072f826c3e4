// Stand-in for the KactusDiscovery library's ServiceWrapper: only the constructor and Channel that
// KNmPalps uses. valueA is the server's address (host:port), valueB the service's name; the channel
// is a WCF client channel over net.tcp, as the session contract needs.
namespace KactusDiscovery {
    using System.ServiceModel;
    
    
    public class ServiceWrapper<T> {
        
        public ServiceWrapper(string valueA, string valueB) {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://" + valueA + "/" + valueB));
            KnownTypes.Apply(factory.Endpoint);
            this.Channel = factory.CreateChannel();
        }
        
        public T Channel { get; private set; }
    }
}

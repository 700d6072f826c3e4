// Stand-in for the KactusDiscovery library's ServiceWrapper: only the constructor and Channel that
// KNmPalps uses. The channel is a WCF client channel over net.tcp to net.tcp://address/service (address
// is host:port), as the session contract needs.
namespace KactusDiscovery {
    using System.ServiceModel;
    
    
    public class ServiceWrapper<T> {
        
        public ServiceWrapper(string address, string service) {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None), new EndpointAddress("net.tcp://" + address + "/" + service));
            KnownTypes.Apply(factory.Endpoint);
            this.Channel = factory.CreateChannel();
        }
        
        public T Channel { get; private set; }
    }
}

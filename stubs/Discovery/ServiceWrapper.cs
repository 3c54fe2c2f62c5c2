// Sustituto de la biblioteca del buscador de servicios: pregunta al servicio de descubrimiento
// la dirección del contrato pedido y crea el canal WCF hacia ella.
namespace KactusDiscovery
{
    using System;
    using System.ServiceModel;

    [ServiceContract]
    public interface IDiscoveryService
    {
        /// <summary>
        /// Devuelve la dirección en la que se atiende el contrato para la conexión dada
        /// </summary>
        [OperationContract]
        string BuscarServicio(string pStContrato, string pStConexion);
    }

    public class ServiceWrapper<T>
    {
        public T Channel { get; private set; }

        /// <param name="valueA">Dirección del servicio de descubrimiento</param>
        /// <param name="valueB">Nombre de la conexión</param>
        public ServiceWrapper(string valueA, string valueB)
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            ChannelFactory<IDiscoveryService> discoveryFactory = new ChannelFactory<IDiscoveryService>(binding, new EndpointAddress(valueA));
            string address;
            try
            {
                ServiceContractAttribute contract = (ServiceContractAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ServiceContractAttribute));
                address = discoveryFactory.CreateChannel().BuscarServicio(contract.ConfigurationName, valueB);
                discoveryFactory.Close();
            }
            catch
            {
                discoveryFactory.Abort();
                throw;
            }
            Channel = new ChannelFactory<T>(binding, new EndpointAddress(address)).CreateChannel();
        }
    }
}

// Sustituto de la biblioteca del buscador de servicios: pregunta al servicio de descubrimiento
// la dirección del contrato pedido y crea el canal WCF hacia ella.
namespace KactusDiscovery
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Description;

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

        /// <param name="pStDescubrimiento">Dirección del servicio de descubrimiento</param>
        /// <param name="pStConexion">Nombre de la conexión</param>
        public ServiceWrapper(string pStDescubrimiento, string pStConexion)
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            ChannelFactory<IDiscoveryService> discoveryFactory = new ChannelFactory<IDiscoveryService>(binding, new EndpointAddress(pStDescubrimiento));
            string address;
            try
            {
                ServiceContractAttribute contract = (ServiceContractAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ServiceContractAttribute));
                address = discoveryFactory.CreateChannel().BuscarServicio(contract.ConfigurationName, pStConexion);
                discoveryFactory.Close();
            }
            catch
            {
                discoveryFactory.Abort();
                throw;
            }
            ChannelFactory<T> factory = new ChannelFactory<T>(binding, new EndpointAddress(address));
            TiposConocidosBehavior.Aplicar(factory.Endpoint.Contract);
            Channel = factory.CreateChannel();
        }
    }

    /// <summary>
    /// Mono no pasa al serializador los tipos conocidos (ServiceKnownType) de una operación síncrona:
    /// este comportamiento se los pasa, en el cliente y en el servidor
    /// </summary>
    public class TiposConocidosBehavior : DataContractSerializerOperationBehavior
    {
        private readonly OperationDescription g_operacion;

        public TiposConocidosBehavior(OperationDescription pOperacion) : base(pOperacion)
        {
            g_operacion = pOperacion;
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            return base.CreateSerializer(type, name, ns, g_operacion.KnownTypes);
        }

        public static void Aplicar(ContractDescription pContrato)
        {
            foreach (OperationDescription operacion in pContrato.Operations)
                operacion.Behaviors.Add(new TiposConocidosBehavior(operacion));
        }
    }
}

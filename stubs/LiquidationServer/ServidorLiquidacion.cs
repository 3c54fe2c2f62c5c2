// Sustituto del servidor de aplicaciones de liquidación y de su servicio de descubrimiento,
// para que el código de la biblioteca pueda ejecutarse: no es el servidor real.
namespace LiquidationServer
{
    using System;
    using System.ServiceModel;
    using System.Threading;
    using KactusDiscovery;
    using LiquidationClient.ServiceReference;

    public class ServidorLiquidacion
    {
        private string g_descubrimiento;
        private string g_direccion;
        private string g_conexion;
        private ServiceHost hostDescubrimiento;
        private ServiceHost hostLiquidacion;

        /// <param name="args">Dirección del descubrimiento, dirección del servidor, conexión y usuarios como usuario=clave</param>
        public ServidorLiquidacion(string[] args)
        {
            g_descubrimiento = args[0];
            g_direccion = args[1];
            g_conexion = args[2];
            for (int i = 3; i < args.Length; i++)
            {
                string[] par = args[i].Split(new[] { '=' }, 2);
                ServicioLiquidacion.Usuarios[par[0]] = par[1];
            }
        }

        public void Open()
        {
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            hostDescubrimiento = new ServiceHost(new ServicioDescubrimiento(g_direccion, g_conexion));
            hostDescubrimiento.AddServiceEndpoint(typeof(IDiscoveryService), binding, g_descubrimiento);
            hostLiquidacion = new ServiceHost(typeof(ServicioLiquidacion));
            TiposConocidosBehavior.Aplicar(hostLiquidacion.AddServiceEndpoint(typeof(ILiquidationService), binding, g_direccion).Contract);
            hostDescubrimiento.Open();
            hostLiquidacion.Open();
        }

        public void Close()
        {
            hostDescubrimiento.Close();
            hostLiquidacion.Close();
        }

        public static void Main(string[] args)
        {
            new ServidorLiquidacion(args).Open();
            Console.WriteLine("Descubrimiento: " + args[0]);
            Console.WriteLine("Servidor de aplicaciones: " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class ServicioDescubrimiento : IDiscoveryService
    {
        private string g_direccion;
        private string g_conexion;

        public ServicioDescubrimiento(string pStDireccion, string pStConexion)
        {
            g_direccion = pStDireccion;
            g_conexion = pStConexion;
        }

        public string BuscarServicio(string pStContrato, string pStConexion)
        {
            if (pStContrato == "ServiceReference.IKNmLiqaeWCF" && pStConexion == g_conexion)
                return g_direccion;
            throw new FaultException("Servicio no registrado: " + pStContrato + " " + pStConexion);
        }
    }
}

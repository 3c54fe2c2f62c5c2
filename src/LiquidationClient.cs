namespace LiquidationClient
{
    using System;
    using System.Runtime.InteropServices;
    using Midas;
    using KactusDiscovery;
    [ComVisible(true), Guid("DEB09057-D44B-4750-9383-0FDA7465A781")]
    public interface ILiquidationAppServer
    {
        void Set_Appserver(string valueA, string valueB);
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out object pDataOUT);
        DateTime BuscarFechaServidor();
        void ActualizarSalidas(string pStCodProg);
        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);
        int GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
    }

    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true), Guid("D865E704-6EB8-4E28-871A-C57B9BA83FE2"), ProgId("KNmLiqaeBD.KNmLiqae")]
    public class LiquidationAppServer : ILiquidationAppServer, IAppServer, IDisposable
    {
        private ServiceReference.ILiquidationService com;
        private object g_data_in;
        private object g_data_out;
        private string g_Txterror;
        private string g_valueA;
        private string g_valueB;
        private string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            try
            {
                object _out = this.com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (_out == null)
                    return DBNull.Value;
                else
                    return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                object _out = this.com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (_out == null)
                    return DBNull.Value;
                else
                    return _out;
            }
            catch (System.TimeoutException ex)
            {
                InicializaServer();
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
                throw comE;
            }
        }


        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            if (CommandText == null)
                CommandText = "";
            if (Params is DBNull)
                Params = "";
            object[] arrParams;
            if (Params is object[] && !(Params is DBNull))
            {
                arrParams = (object[])Params;
            }
            else
            {
                arrParams = new object[] { Params };
            }
            try
            {
                object _out = this.com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref arrParams, ref OwnerData);
                Params = "";
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                object _out = this.com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref arrParams, ref OwnerData);
                Params = "";
                return _out;
            }
            catch (System.TimeoutException ex)
            {
                InicializaServer();
                object _out = this.com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref arrParams, ref OwnerData);
                Params = "";
                return _out;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
                throw comE;
            }
        }

        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] arrData = null;
            try
            {
                if (!(Data is DBNull))
                    arrData = (object[])Data;
                else
                {
                    arrData = new object[] { "" };
                }
                object _out = this.com.AS_DataRequest(ProviderName, arrData);
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                object _out = this.com.AS_DataRequest(ProviderName, arrData);
                return _out;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
                throw comE;
            }
        }

        public object AS_GetProviderNames()
        {
            try
            {
                object _out = this.com.AS_GetProviderNames();
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                object _out = this.com.AS_GetProviderNames();
                return _out;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
                throw comE;
            }
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                object _out = this.com.AS_GetParams(ProviderName, ref OwnerData);
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                object _out = this.com.AS_GetParams(ProviderName, ref OwnerData);
                return _out;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
                throw comE;
            }
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                object _out = this.com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                object _out = this.com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
                return _out;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
                throw comE;
            } 
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                this.com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
                throw comE;
            }
            
        }

        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            try
            {
                g_data_in = p_data_in;
                object[] arrDataIN = (object[])p_data_in;
                object[] arrDataOUT;
                int _out = this.com.ProgramLogin(arrDataIN, out arrDataOUT, out p_txtError);
                p_data_out = arrDataOUT;
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 0;
            }
            catch (System.TimeoutException ex)
            {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 0;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
        }

        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] arrDataIN;
            try
            {
                if (pDataIN is DBNull)
                {
                    arrDataIN = new object[] { "" };
                }
                else
                    arrDataIN = (object[])pDataIN;
                object[] arrDataOUT;
                int _out = this.com.Generic(arrDataIN, out arrDataOUT);
                pDataOUT = arrDataOUT;
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
                throw comE;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + ex.Message);
                throw comE;
            }
        }

        public DateTime BuscarFechaServidor()
        {
            try
            {
                DateTime _out = this.com.BuscarFechaServidor();
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
                throw comE;
            }
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                this.com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
                throw comE;
            }
        }

        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                object[] arrArrPrograma = (object[])pArrPrograma;
                object[] arrDataOUT;
                this.com.BuscarPathProgramaArreglo(arrArrPrograma, pStParams, pStTipUsua, pStCodUsua, out arrDataOUT);
                pDataOUT = arrDataOUT;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
                throw comE;
            }
        }

        public int GenerarRMT(object pDataIN)
        {
            try
            {
                object[] arrDataIN = (object[])pDataIN;
                int _out = this.com.GenerarRMT(arrDataIN);
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
                throw comE;
            }
        }

        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                object[] arrDataIN = (object[])pDataIN;
                this.com.AsignaEmpresa(arrDataIN);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.TimeoutException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
                throw comE;
            }
        }

        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
        {
            try
            {
                object[] arrDataIN = (object[])pDataIN;
                object[] arrDataOUT;
                int _out = this.com.EjecutarSQL(arrDataIN, out arrDataOUT, out pStError);
                pDataOUT = arrDataOUT;
                return _out;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.Message);
                throw comE;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                InicializaServer();
                object[] arrDataIN = (object[])pDataIN;
                object[] arrDataOUT;
                int _out = this.com.EjecutarSQL(arrDataIN, out arrDataOUT, out pStError);
                pDataOUT = arrDataOUT;
                return _out;
            }
            catch (System.TimeoutException ex)
            {
                InicializaServer();
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + Message);
                throw comE;
            }
            catch (System.Exception ex)
            {
                System.Runtime.InteropServices.COMException comE = new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
                throw comE;
            }
        }

        public LiquidationAppServer()
        {
            
        }

        /// <summary>
        /// Vuelve a crear el canal con el servidor y repite el inicio de sesión
        /// </summary>
        private void InicializaServer()
        {
            Set_Appserver(g_valueA, g_valueB);

            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1) { throw new System.Runtime.InteropServices.COMException(g_Txterror); }
        }

        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }

            /// <summary>
            /// Guarda las cadenas de conexión y crea el canal con el servidor de aplicaciones por medio del buscador de servicios
            /// </summary>
            /// <param name="valueA">Conexion a KPsaDiscovery</param>
            /// <param name="valueB">conexion adicional</param>
        public void Set_Appserver(string valueA, string valueB)
        {   
            g_valueA = valueA;
            g_valueB = valueB;

            if (this.com != null)
                ((System.ServiceModel.IClientChannel)this.com).Abort();
            this.com = new ServiceWrapper<LiquidationClient.ServiceReference.ILiquidationService>(valueA, valueB).Channel;
            }


            /// <summary>
            /// Aborta el canal si está fallado; si no, lo cierra.
            /// </summary>
        public void Dispose()
        {
            if (this.com != null)
            {
                if (((System.ServiceModel.IClientChannel)this.com).State == System.ServiceModel.CommunicationState.Faulted)
                {
                    ((System.ServiceModel.IClientChannel)this.com).Abort();
                }
                else
                {
                    ((System.ServiceModel.IClientChannel)this.com).Close();
                }
            }
        }
    }
}

namespace LiquidationClient.ServiceReference {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kactus", ConfigurationName="ServiceReference.IKNmLiqaeWCF", SessionMode=System.ServiceModel.SessionMode.Required)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ILiquidationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/AS_ApplyUpdates", ReplyAction="http://kactus/IKNmLiqaeWCF/AS_ApplyUpdatesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/AS_GetRecords", ReplyAction="http://kactus/IKNmLiqaeWCF/AS_GetRecordsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/AS_DataRequest", ReplyAction="http://kactus/IKNmLiqaeWCF/AS_DataRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_DataRequest(string ProviderName, object[] Data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/AS_GetProviderNames", ReplyAction="http://kactus/IKNmLiqaeWCF/AS_GetProviderNamesResponse")]
        object AS_GetProviderNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/AS_GetParams", ReplyAction="http://kactus/IKNmLiqaeWCF/AS_GetParamsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetParams(string ProviderName, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/AS_RowRequest", ReplyAction="http://kactus/IKNmLiqaeWCF/AS_RowRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/AS_Execute", ReplyAction="http://kactus/IKNmLiqaeWCF/AS_ExecuteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData);

        [System.ServiceModel.OperationContractAttribute(Action = "http://kactus/IKNmLiqaeWCF/ProgramLogin", ReplyAction = "http://kactus/IKNmLiqaeWCF/ProgramLoginResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/Generic", ReplyAction="http://kactus/IKNmLiqaeWCF/GenericResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int Generic(object[] pDataIN, out object[] pDataOUT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/BuscarFechaServidor", ReplyAction="http://kactus/IKNmLiqaeWCF/BuscarFechaServidorResponse")]
        System.DateTime BuscarFechaServidor();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/ActualizarSalidas", ReplyAction="http://kactus/IKNmLiqaeWCF/ActualizarSalidasResponse")]
        void ActualizarSalidas(string pStCodProg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/BuscarPathProgramaArreglo", ReplyAction="http://kactus/IKNmLiqaeWCF/BuscarPathProgramaArregloResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/GenerarRMT", ReplyAction="http://kactus/IKNmLiqaeWCF/GenerarRMTResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GenerarRMT(object[] pDataIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/AsignaEmpresa", ReplyAction="http://kactus/IKNmLiqaeWCF/AsignaEmpresaResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AsignaEmpresa(object[] pDataIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmLiqaeWCF/EjecutarSQL", ReplyAction="http://kactus/IKNmLiqaeWCF/EjecutarSQLResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError);
    }
}

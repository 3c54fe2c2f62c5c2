// Sustituto del servidor de aplicaciones de liquidación: responde cada operación del contrato
// con una base SQLite en memoria; no es el servidor real.
namespace LiquidationServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Mono.Data.Sqlite;
    using LiquidationClient.ServiceReference;

    // Mono solo envía al cliente el mensaje de una FaultException cuando incluye el detalle de la excepción
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class ServicioLiquidacion : ILiquidationService
    {
        internal static readonly Dictionary<string, string> Usuarios = new Dictionary<string, string>();
        private static readonly SqliteConnection conexion = AbrirBase();
        private string g_usuario;
        private string g_empresa;

        private static SqliteConnection AbrirBase()
        {
            SqliteConnection cn = new SqliteConnection("Data Source=:memory:");
            cn.Open();
            using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE PROGRAMAS (CODIGO, RUTA); CREATE TABLE SALIDAS (CODIGO, USUARIO, EMPRESA); CREATE TABLE RMT (EMPRESA, DATO);", cn))
                cmd.ExecuteNonQuery();
            return cn;
        }

        /// <summary>
        /// Ejecuta la sentencia con los valores ligados en orden y devuelve las filas leídas
        /// </summary>
        private static List<object> Consultar(string pStSQL, IEnumerable<object> pValores)
        {
            List<object> filas = new List<object>();
            lock (conexion)
            {
                using (SqliteCommand cmd = new SqliteCommand(pStSQL, conexion))
                {
                    foreach (object valor in pValores)
                        cmd.Parameters.Add(new SqliteParameter { Value = valor ?? DBNull.Value });
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object[] fila = new object[reader.FieldCount];
                            reader.GetValues(fila);
                            filas.Add(fila.Select(v => v is DBNull ? null : v).ToArray());
                        }
                    }
                }
            }
            return filas;
        }

        private static string Identificador(string pStNombre)
        {
            return "\"" + pStNombre.Replace("\"", "\"\"") + "\"";
        }

        private static object[] Columnas(string ProviderName)
        {
            return Consultar("PRAGMA table_info(" + Identificador(ProviderName) + ")", new object[0]).Select(f => ((object[])f)[1]).ToArray();
        }

        private void Sesion()
        {
            if (g_usuario == null)
                throw new FaultException("Sesión no iniciada");
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            string clave;
            if (pDataIN.Length == 2 && pDataIN[0] is string && Usuarios.TryGetValue((string)pDataIN[0], out clave) && clave.Equals(pDataIN[1]))
            {
                g_usuario = (string)pDataIN[0];
                pDataOUT = new object[] { g_usuario };
                pStError = "";
                return 0;
            }
            pDataOUT = new object[0];
            pStError = "Usuario o clave no válidos";
            return 1;
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Sesion();
            try
            {
                pDataOUT = Consultar((string)pDataIN[0], pDataIN.Skip(1)).ToArray();
                pStError = "";
                return 0;
            }
            catch (SqliteException ex)
            {
                pDataOUT = new object[0];
                pStError = ex.Message;
                return 1;
            }
        }

        public object AS_GetProviderNames()
        {
            Sesion();
            return string.Join(",", Consultar("SELECT name FROM sqlite_master WHERE type = 'table'", new object[0]).Select(f => ((object[])f)[0]));
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            Sesion();
            return Columnas(ProviderName);
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            Sesion();
            IEnumerable<object> filas = string.IsNullOrEmpty(CommandText)
                ? Consultar("SELECT * FROM " + Identificador(ProviderName), new object[0])
                : Consultar(CommandText, Params);
            object[] registros = (Count >= 0 ? filas.Take(Count) : filas).ToArray();
            RecsOut = registros.Length;
            return registros;
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            Sesion();
            string sql = "SELECT * FROM " + Identificador(ProviderName) + " WHERE " + Identificador((string)Columnas(ProviderName)[0]) + " = ?";
            return Consultar(sql, new[] { Row }).FirstOrDefault();
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            Sesion();
            string sql = "SELECT COUNT(*) FROM " + Identificador(ProviderName) + " WHERE " + Identificador((string)Columnas(ProviderName)[0])
                + " IN (" + string.Join(",", Data.Select(d => "?")) + ")";
            return Convert.ToInt32(((object[])Consultar(sql, Data)[0])[0]);
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            Sesion();
            List<object> fallidas = new List<object>();
            foreach (object[] fila in (object[])Delta)
            {
                try
                {
                    Consultar("INSERT INTO " + Identificador(ProviderName) + " VALUES (" + string.Join(",", fila.Select(v => "?")) + ")", fila);
                }
                catch (SqliteException)
                {
                    fallidas.Add(fila);
                }
            }
            ErrorCount = fallidas.Count;
            return fallidas.Count == 0 ? null : fallidas.ToArray();
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            Sesion();
            try
            {
                Consultar(CommandText, Params as object[] ?? new[] { Params });
            }
            catch (SqliteException ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            Sesion();
            g_empresa = (string)pDataIN[0];
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            Sesion();
            pDataOUT = new object[] { g_usuario, g_empresa }.Concat(pDataIN).ToArray();
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            Sesion();
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            Sesion();
            Consultar("INSERT INTO SALIDAS VALUES (?, ?, ?)", new object[] { pStCodProg, g_usuario, g_empresa });
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            Sesion();
            pDataOUT = pArrPrograma.Select(codigo => (object)Consultar("SELECT RUTA FROM PROGRAMAS WHERE CODIGO = ?", new[] { codigo })
                .Select(f => ((object[])f)[0] + (string.IsNullOrEmpty(pStParams) ? "" : " " + pStParams))
                .FirstOrDefault() ?? "").ToArray();
        }

        public int GenerarRMT(object[] pDataIN)
        {
            Sesion();
            foreach (object dato in pDataIN)
                Consultar("INSERT INTO RMT VALUES (?, ?)", new[] { g_empresa, dato });
            return pDataIN.Length;
        }
    }
}

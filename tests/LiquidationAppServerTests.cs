/*
 * Drives LiquidationAppServer as a COM client would, against discovery and liquidation hosts that
 * ServidorLiquidacion opens inside the test process on freshly chosen loopback ports. xUnit builds
 * a new instance per test, so the constructor opens the hosts and Dispose releases the client
 * before closing them. ServicioLiquidacion keeps one static in-memory SQLite database and a static
 * user table, so tables, views and rows outlive each test; that is why tests create with IF NOT
 * EXISTS and clear their table first. Most tests log in through Conectar, since every server call
 * except ProgramLogin requires a session, and Demorar shortens the client's timeout to check that
 * slow statements run once.
 */
namespace LiquidationClient.Tests
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using LiquidationServer;
    using Xunit;

    /// <summary>
    /// Cada prueba usa LiquidationAppServer como un cliente COM, contra el servidor sustituto abierto en este proceso
    /// </summary>
    public class LiquidationAppServerTests : IDisposable
    {
        private const string Inactividad = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        /// <summary>
        /// Field initializers run before the constructor, so the discovery address exists when the
        /// server is built and is reused by every Set_Appserver call.
        /// </summary>
        private readonly string descubrimiento = Direccion("Discovery");
        private readonly ServidorLiquidacion servidor;
        private readonly LiquidationAppServer cliente = new LiquidationAppServer();

        public LiquidationAppServerTests()
        {
            // The arguments are the discovery address, the liquidation address, the connection
            // name and one user as name=password. Discovery answers only for the connection
            // NOMINA, so tests must pass that same name.
            servidor = new ServidorLiquidacion(new[] { descubrimiento, Direccion("Liquidation"), "NOMINA", "admin=secreto" });
            servidor.Open();
        }

        public void Dispose()
        {
            cliente.Dispose();
            servidor.Close();
        }

        private static string Direccion(string pStNombre)
        {
            // Port 0 makes the system pick a free loopback port; the listener is stopped right
            // after reading it so the service host can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "net.tcp://localhost:" + puerto + "/" + pStNombre;
        }

        private void Conectar()
        {
            cliente.Set_Appserver(descubrimiento, "NOMINA");
            object dataOut;
            string error;
            Assert.Equal(0, cliente.ProgramLogin(new object[] { "admin", "secreto" }, out dataOut, out error));
        }

        /// <summary>
        /// Runs a statement that must succeed and returns its rows, each an object[] of column
        /// values.
        /// </summary>
        private object[] Filas(string pStSQL)
        {
            object dataOut;
            string error;
            Assert.Equal(0, cliente.EjecutarSQL(new object[] { pStSQL }, out dataOut, out error));
            return (object[])dataOut;
        }

        /// <summary>
        /// Crea la vista LENTA, que tarda en leerse más de lo que el canal del cliente espera ahora la respuesta
        /// </summary>
        private void Demorar()
        {
            // The view counts to 5,000,000 through a recursive query each time it is read. IF NOT
            // EXISTS is needed because the view outlives the test in the shared database.
            Filas("CREATE VIEW IF NOT EXISTS LENTA AS WITH RECURSIVE C(N) AS (SELECT 1 UNION ALL SELECT N + 1 FROM C WHERE N < 5000000) SELECT COUNT(*) AS N FROM C");
            // Reads the client's private field com by reflection and treats it as the WCF channel,
            // so only later calls of this client get the 200 ms timeout.
            object canal = typeof(LiquidationAppServer).GetField("com", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cliente);
            ((IContextChannel)canal).OperationTimeout = TimeSpan.FromMilliseconds(200);
        }

        [Fact]
        public void ProgramLogin_valida_usuario_y_clave()
        {
            cliente.Set_Appserver(descubrimiento, "NOMINA");
            object dataOut;
            string error;
            Assert.Equal(1, cliente.ProgramLogin(new object[] { "admin", "otra" }, out dataOut, out error));
            Assert.Equal("Usuario o clave no válidos", error);
            Assert.Equal(0, cliente.ProgramLogin(new object[] { "admin", "secreto" }, out dataOut, out error));
            // A successful login returns the user name as the only item of dataOut.
            Assert.Equal(new object[] { "admin" }, (object[])dataOut);
        }

        [Fact]
        public void Llamada_sin_sesion_lanza_COMException_con_el_mensaje_del_servidor()
        {
            cliente.Set_Appserver(descubrimiento, "NOMINA");
            // Without a session the server throws a fault, and the client is expected to surface
            // it as COMException carrying the same text.
            COMException ex = Assert.Throws<COMException>(() => cliente.BuscarFechaServidor());
            Assert.Equal("Sesión no iniciada", ex.Message);
        }

        [Fact]
        public void EjecutarSQL_liga_valores_y_devuelve_filas_o_el_error()
        {
            Conectar();
            Filas("CREATE TABLE IF NOT EXISTS EMPLEADOS (ID, NOMBRE)");
            Filas("DELETE FROM EMPLEADOS");
            object dataOut;
            string error;
            Assert.Equal(0, cliente.EjecutarSQL(new object[] { "INSERT INTO EMPLEADOS VALUES (?, ?), (?, ?)", 1, "Ana", 2, "Luis" }, out dataOut, out error));
            object[] filas = Filas("SELECT ID, NOMBRE FROM EMPLEADOS ORDER BY ID");
            // SQLite hands integers back as Int64, so the 1 inserted as int compares as 1L.
            Assert.Equal(new object[] { 1L, "Ana" }, (object[])filas[0]);
            Assert.Equal(new object[] { 2L, "Luis" }, (object[])filas[1]);
            // A syntax error is caught on the server and comes back as result 1 with SQLite's
            // message, not as an exception.
            Assert.Equal(1, cliente.EjecutarSQL(new object[] { "SELEC 1" }, out dataOut, out error));
            Assert.Contains("syntax error", error);

            Demorar();
            // The insert outlasts the 200 ms timeout, so the client throws while the server still
            // finishes it.
            Assert.Throws<COMException>(() => cliente.EjecutarSQL(new object[] { "INSERT INTO EMPLEADOS SELECT N, 'Lenta' FROM LENTA" }, out dataOut, out error));
            // Exactly one Lenta row proves the statement ran once: zero would mean it never ran,
            // and two that it was repeated.
            Assert.Single(Filas("SELECT * FROM EMPLEADOS WHERE NOMBRE = 'Lenta'"));
        }

        [Fact]
        public void Operaciones_MIDAS_leen_y_escriben_la_tabla()
        {
            Conectar();
            Filas("CREATE TABLE IF NOT EXISTS CONCEPTOS (CODIGO, DESCRIPCION)");
            Filas("DELETE FROM CONCEPTOS");
            object ownerData = null;
            int errores;
            object delta = new object[] { new object[] { "C1", "Sueldo" }, new object[] { "C2", "Prima" } };
            // Both rows insert, so the server returns null with no errors; the client is expected
            // to hand that null back as DBNull.Value.
            Assert.Equal(DBNull.Value, cliente.AS_ApplyUpdates("CONCEPTOS", delta, 0, out errores, ref ownerData));
            Assert.Equal(0, errores);

            object parametros = DBNull.Value;
            int recsOut;
            // A null CommandText makes the server read the whole table, and Count -1 takes every
            // row.
            object[] registros = (object[])cliente.AS_GetRecords("CONCEPTOS", -1, out recsOut, 0, null, ref parametros, ref ownerData);
            Assert.Equal(2, recsOut);
            Assert.Equal(new object[] { "C2", "Prima" }, (object[])registros[1]);
            // The ref parameters given as DBNull are expected back as an empty string.
            Assert.Equal("", parametros);

            Assert.Contains("CONCEPTOS", ((string)cliente.AS_GetProviderNames()).Split(','));
            Assert.Equal(new object[] { "CODIGO", "DESCRIPCION" }, (object[])cliente.AS_GetParams("CONCEPTOS", ref ownerData));
            // RowRequest looks up by the first column, here CODIGO, so C1 returns its whole row.
            Assert.Equal(new object[] { "C1", "Sueldo" }, (object[])cliente.AS_RowRequest("CONCEPTOS", "C1", 0, ref ownerData));
            // DBNull as data is expected to match no keys and count 0 rows.
            Assert.Equal(0, cliente.AS_DataRequest("CONCEPTOS", DBNull.Value));
            // The misspelled statement fails in SQLite, and AS_Execute turns that into a fault
            // that reaches the caller as COMException.
            Assert.Throws<COMException>(() => cliente.AS_Execute("CONCEPTOS", "DELET FROM CONCEPTOS", ref parametros, ref ownerData));

            // The trigger reads the slow view only for code C3, so earlier inserts stay fast while
            // this update times out. The single C3 row then shows the insert was not repeated.
            Filas("CREATE TRIGGER IF NOT EXISTS LENTO AFTER INSERT ON CONCEPTOS WHEN NEW.CODIGO = 'C3' BEGIN SELECT N FROM LENTA; END");
            Demorar();
            Assert.Throws<COMException>(() => cliente.AS_ApplyUpdates("CONCEPTOS", new object[] { new object[] { "C3", "Bono" } }, 0, out errores, ref ownerData));
            Assert.Single(Filas("SELECT * FROM CONCEPTOS WHERE CODIGO = 'C3'"));
        }

        [Fact]
        public void Llamadas_de_la_sesion_usan_usuario_y_empresa()
        {
            Conectar();
            cliente.AsignaEmpresa(new object[] { "E01" });
            object dataOut;
            Assert.Equal(1, cliente.Generic(new object[] { "x" }, out dataOut));
            // Generic returns the count of inputs and echoes the session user and company ahead of
            // them.
            Assert.Equal(new object[] { "admin", "E01", "x" }, (object[])dataOut);
            // The server runs in this process and shares its clock, so the minute on each side
            // only absorbs the call time.
            Assert.InRange(cliente.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

            cliente.ActualizarSalidas("NOM001");
            Assert.Single(Filas("SELECT * FROM SALIDAS WHERE CODIGO = 'NOM001' AND USUARIO = 'admin' AND EMPRESA = 'E01'"));

            Filas("INSERT INTO PROGRAMAS VALUES ('NOM002', 'C:\\nomina\\liq.exe')");
            // NADA has no PROGRAMAS row, so its path comes back empty; NOM002 gets its path plus a
            // space and /p.
            cliente.BuscarPathProgramaArreglo(new object[] { "NOM002", "NADA" }, "/p", "A", "admin", out dataOut);
            Assert.Equal(new object[] { "C:\\nomina\\liq.exe /p", "" }, (object[])dataOut);

            // GenerarRMT inserts one RMT row per item and returns the item count.
            Assert.Equal(2, cliente.GenerarRMT(new object[] { "d1", "d2" }));
        }

        [Fact]
        public void Tras_perder_el_servidor_EjecutarSQL_reconecta_y_Generic_no()
        {
            Conectar();
            servidor.Close();
            object dataOut;
            string error;
            // With the hosts closed, login is expected to return 0 but fill the error text.
            Assert.Equal(0, cliente.ProgramLogin(new object[] { "admin", "secreto" }, out dataOut, out error));
            Assert.NotEmpty(error);

            servidor.Open();
            Conectar();
            servidor.Close();
            servidor.Open();
            // Mono da TimeoutException en la primera llamada tras el reinicio: EjecutarSQL reconecta sin repetir la sentencia
            Assert.Throws<COMException>(() => cliente.EjecutarSQL(new object[] { "SELECT 7" }, out dataOut, out error));
            // The statement succeeding on the next call proves EjecutarSQL rebuilt its connection.
            Assert.Equal(new object[] { 7L }, (object[])Filas("SELECT 7")[0]);
            servidor.Close();
            servidor.Open();
            // After another restart, Generic is expected to fail with the inactivity text instead
            // of reconnecting.
            COMException ex = Assert.Throws<COMException>(() => cliente.Generic(new object[0], out dataOut));
            Assert.Contains(Inactividad, ex.Message);
        }

        [Fact]
        public void Dispose_tras_perder_el_servidor_no_lanza()
        {
            Conectar();
            servidor.Close();
            // Disposing a client whose server is gone must not throw.
            cliente.Dispose();
        }
    }
}

// Ejemplo que hace la parte del cliente COM de KNmLiqaeBD.KNmLiqae.
// Argumentos: dirección del descubrimiento, conexión, usuario, clave y sentencia SQL.
namespace LiquidationExample
{
    using System;
    using LiquidationClient;

    /// <summary>
    /// Runs one session of calls in a fixed order: select the server, log in, read the server date,
    /// then run the statement and print its rows or its error.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            LiquidationAppServer server = new LiquidationAppServer();
            server.Set_Appserver(args[0], args[1]);
            object dataOut;
            string txtError;
            // The user and password travel as a two-item array, and 0 means success. On a refused
            // login the next call fails with the server's session message.
            int resultado = server.ProgramLogin(new object[] { args[2], args[3] }, out dataOut, out txtError);
            Console.WriteLine("ProgramLogin: " + resultado + " " + txtError);
            Console.WriteLine("Fecha del servidor: " + server.BuscarFechaServidor());
            if (server.EjecutarSQL(new object[] { args[4] }, out dataOut, out txtError) == 0)
            {
                // On success dataOut holds one object[] per row, so each row prints as its values
                // joined by bars.
                foreach (object[] fila in (object[])dataOut)
                    Console.WriteLine(string.Join(" | ", fila));
            }
            else
                Console.WriteLine("Error: " + txtError);
            server.Dispose();
        }
    }
}

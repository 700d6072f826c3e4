// Does a COM client's part: creates KNmPalps and uses it through IKNmPalps and Midas.IAppServer.
// Run: mono Example.exe ADDRESS SERVICE USER PASSWORD STATEMENT
namespace Example {
    using System;
    using System.Runtime.InteropServices;
    using KNmPalpsBD;
    
    
    public static class Program {
        
        public static int Main(string[] args) {
            // Main reads five arguments, args[0] to args[4]; with fewer, the
            // IndexOutOfRangeException is not caught by the COMException handler below, but the
            // finally block still disposes the server.
            KNmPalps server = new KNmPalps();
            IKNmPalps app = server;
            Midas.IAppServer midas = server;
            try {
                object data;
                string error;
                app.Set_Appserver(args[0], args[1]);
                int login = app.ProgramLogin(new object[] { args[2], args[3] }, out data, out error);
                // Any nonzero login code ends the run with exit code 1 and prints the server's
                // error text, before any other call is made.
                if (login != 0) {
                    Console.WriteLine("ProgramLogin: {0} {1}", login, error);
                    return 1;
                }
                Console.WriteLine("BuscarFechaServidor: {0}", app.BuscarFechaServidor());
                int result = app.EjecutarSQL(new object[] { args[4] }, out data, out error);
                // The returned data is joined element by element with commas, and a null result
                // prints empty brackets.
                Console.WriteLine("EjecutarSQL: {0} [{1}] {2}", result, data == null ? "" : string.Join(", ", (object[])data), error);
                Console.WriteLine("AS_GetProviderNames: {0}", midas.AS_GetProviderNames());
                return 0;
            }
            catch (COMException ex) {
                Console.WriteLine("COMException: {0}", ex.Message);
                return 1;
            }
            finally {
                // This runs on every path, including both early returns, so the COM object is
                // always released.
                server.Dispose();
            }
        }
    }
}

/*
 * Tests drive KNmPalps end to end against an in-process DataService host, checking return codes,
 * out values and the server's static Calls log. Each test gets a fresh fixture: the constructor
 * finds a free loopback port, opens a host there and points a new KNmPalps at it, and Dispose
 * releases the client before closing the host. DataService keeps providers and Calls in static
 * collections that outlive any one host, so tests use their own provider names and check the log
 * with Contains. The reconnect test closes and reopens the host on the same address to check that
 * the client recovers.
 */
namespace KNmPalpsBD.Tests {
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using AppServer;
    using Xunit;
    
    
    public class KNmPalpsTests : IDisposable {
        
        private readonly string address;
        
        private ServiceHost host;
        
        private readonly KNmPalps server = new KNmPalps();
        
        public KNmPalpsTests() {
            // Binding to port 0 makes the OS choose a free port; the listener is stopped at once
            // so DataService can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            this.address = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            this.host = DataService.Open(this.address, "KNmPalps");
            this.server.Set_Appserver(this.address, "KNmPalps");
        }
        
        public void Dispose() {
            this.server.Dispose();
            this.host.Close();
        }
        
        /// <summary>
        /// Logs in as "ana" and returns the server's code, so tests can try a bad password without
        /// asserting.
        /// </summary>
        private int Login(string password, out string error) {
            object data;
            return this.server.ProgramLogin(new object[] { "ana", password }, out data, out error);
        }
        
        /// <summary>
        /// Most tests need this first, because DataService refuses any call made before a
        /// successful login with "Sesión no iniciada".
        /// </summary>
        private void Login() {
            string error;
            Assert.Equal(0, this.Login("clave", out error));
        }
        
        [Fact]
        public void ProgramLoginAcceptsAUserAndRefusesAnEmptyPassword() {
            string error;
            // An empty second element makes DataService.ProgramLogin return 1 before the session
            // is marked as logged in.
            Assert.Equal(1, this.Login("", out error));
            Assert.Equal("Usuario o contraseña vacíos", error);
            object data;
            Assert.Equal(0, this.server.ProgramLogin(new object[] { "ana", "clave" }, out data, out error));
            // The server echoes back only the user, not the password.
            Assert.Equal(new object[] { "ana" }, data);
        }
        
        [Fact]
        public void GenericCarriesAnArrayThereAndBack() {
            this.Login();
            object data;
            // Generic returns the array length, 3, and the nested object[] must survive the trip
            // both ways inside an object slot.
            Assert.Equal(3, this.server.Generic(new object[] { "a", 1, new object[] { "b" } }, out data));
            Assert.Equal(new object[] { "a", 1, new object[] { "b" } }, data);
            // A DBNull argument is expected to reach the server as a one-element array holding an
            // empty string, so the count is 1.
            Assert.Equal(1, this.server.Generic(DBNull.Value, out data));
            Assert.Equal(new object[] { "" }, data);
        }
        
        [Fact]
        public void BuscarFechaServidorReturnsTheServersClock() {
            this.Login();
            DateTime before = DateTime.Now;
            DateTime date = this.server.BuscarFechaServidor();
            // The host runs in the same process, so the server's DateTime.Now must lie between the
            // two client readings.
            Assert.InRange(date, before, DateTime.Now);
        }
        
        [Fact]
        public void ActualizarSalidasAndAsignaEmpresaReachTheServer() {
            this.Login();
            this.server.ActualizarSalidas("PRG01");
            this.server.AsignaEmpresa(new object[] { "EMP7", 2 });
            Assert.Contains("ActualizarSalidas(PRG01)", DataService.Calls);
            // DataService.Format writes nested arrays in brackets, which is why the logged call
            // reads "[EMP7, 2]".
            Assert.Contains("AsignaEmpresa([EMP7, 2])", DataService.Calls);
        }
        
        [Fact]
        public void BuscarPathProgramaArregloAndGenerarRMTReturnTheServersAnswer() {
            this.Login();
            object paths;
            this.server.BuscarPathProgramaArreglo(new object[] { "NM01", "NM02" }, "p=1", "A", "ana", out paths);
            // The server appends "/" plus the parameter string to each program name.
            Assert.Equal(new object[] { "NM01/p=1", "NM02/p=1" }, paths);
            Assert.Equal(3, this.server.GenerarRMT(new object[] { 1, 2, 3 }));
        }
        
        [Fact]
        public void EjecutarSQLReturnsTheDataOrTheError() {
            this.Login();
            object data;
            string error;
            Assert.Equal(0, this.server.EjecutarSQL(new object[] { "SELECT 1" }, out data, out error));
            Assert.Equal(new object[] { "SELECT 1" }, data);
            Assert.Equal(1, this.server.EjecutarSQL(new object[] { "" }, out data, out error));
            Assert.Equal("Sentencia vacía", error);
        }
        
        [Fact]
        public void DataSnapProviderCalls() {
            this.Login();
            Midas.IAppServer midas = this.server;
            object owner = null;
            int errors, records;
            // The server returns null here, and the test expects it to come back to the caller as
            // DBNull.Value; the first call also creates the "clientes" provider.
            Assert.Equal(DBNull.Value, midas.AS_ApplyUpdates("clientes", new object[] { 1, "Ana" }, -1, out errors, ref owner));
            midas.AS_ApplyUpdates("clientes", new object[] { 2, "Luis" }, -1, out errors, ref owner);
            Assert.Equal(0, errors);
            object param = new object[] { new object[] { "ID", 1 } };
            // A count of -1 makes the server take every stored record, here the two deltas in
            // insertion order.
            object rows = midas.AS_GetRecords("clientes", -1, out records, 0, null, ref param, ref owner);
            Assert.Equal(new object[] { new object[] { 1, "Ana" }, new object[] { 2, "Luis" } }, rows);
            Assert.Equal(2, records);
            // The server stores the sent parameters, but the test expects the ref argument itself
            // to come back as an empty string.
            Assert.Equal("", param);
            Assert.Contains("clientes", ((string)midas.AS_GetProviderNames()).Split(','));
            // AS_GetParams returns what AS_GetRecords stored; AS_Execute then replaces it with the
            // new parameters.
            Assert.Equal(new object[] { new object[] { "ID", 1 } }, midas.AS_GetParams("clientes", ref owner));
            param = new object[] { "ID", 2 };
            midas.AS_Execute("clientes", "DELETE", ref param, ref owner);
            Assert.Equal(new object[] { "ID", 2 }, midas.AS_GetParams("clientes", ref owner));
            // As with Generic, DBNull.Value is expected to arrive as one empty string, which the
            // server echoes back.
            Assert.Equal(new object[] { "" }, midas.AS_DataRequest("clientes", DBNull.Value));
            Assert.Equal("fila", midas.AS_RowRequest("clientes", "fila", 0, ref owner));
        }
        
        [Fact]
        public void ErrorsArriveAsComExceptions() {
            object data;
            // A client that was never pointed at a server or logged in must fail with a
            // COMException.
            Assert.Throws<COMException>(() => new KNmPalps().Generic(new object[] { "a" }, out data));
            // The server's FaultException text is expected as the COMException message.
            Assert.Equal("Sesión no iniciada", Assert.Throws<COMException>(() => this.server.GenerarRMT(new object[0])).Message);
            this.Login();
            object owner = null;
            // An unknown provider name makes DataService.Find throw "Proveedor desconocido".
            Assert.Equal("Proveedor desconocido: nadie", Assert.Throws<COMException>(() => ((Midas.IAppServer)this.server).AS_GetParams("nadie", ref owner)).Message);
        }
        
        [Fact]
        public void LostConnectionRebuildsTheChannelAndReplaysTheLogin() {
            this.Login();
            Midas.IAppServer midas = this.server;
            object owner = null, param = DBNull.Value, data;
            int errors, records;
            // The provider lives in DataService's static dictionary, so its record survives the
            // host restarts below.
            midas.AS_ApplyUpdates("lotes", "L1", -1, out errors, ref owner);
            this.host.Close();
            // The reopened host starts a new session that is not logged in, so the EjecutarSQL
            // call below can succeed only if the client rebuilt its channel and logged in again by
            // itself.
            this.host = DataService.Open(this.address, "KNmPalps");
            string error;
            Assert.Equal(0, this.server.EjecutarSQL(new object[] { "SELECT 2" }, out data, out error));
            Assert.Equal(new object[] { "SELECT 2" }, data);
            this.host.Close();
            this.host = DataService.Open(this.address, "KNmPalps");
            // A count of 1 takes the first record, "L1", which was stored before the two restarts.
            Assert.Equal(new object[] { "L1" }, midas.AS_GetRecords("lotes", 1, out records, 0, "", ref param, ref owner));
            // This failed login is expected to replace the credentials the client replays, so
            // after the next restart the replayed login fails and its error text surfaces as the
            // COMException message.
            this.Login("", out error);
            this.host.Close();
            this.host = DataService.Open(this.address, "KNmPalps");
            Assert.Equal("Usuario o contraseña vacíos", Assert.Throws<COMException>(() => this.server.EjecutarSQL(new object[] { "SELECT 3" }, out data, out error)).Message);
        }
        
        [Fact]
        public void CallAfterDisposeRaisesComException() {
            this.Login();
            this.server.Dispose();
            object data;
            // After Dispose, any further call is expected to surface as a COMException.
            Assert.Throws<COMException>(() => this.server.Generic(new object[] { "a" }, out data));
        }
    }
}

// Stand-in for the application server behind IDataService, a whole business server that can't be had
// here. Each answer is computed from what the call brought; DataSnap providers are kept in memory by
// name, shared by all sessions; every call is printed and kept in Calls.
// Start: mono AppServer.exe ADDRESS SERVICE (e.g. 127.0.0.1:8090 KNmPalps); Enter stops it.
namespace AppServer {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;
    using KNmPalpsBD.ServiceReference;
    
    
    [ServiceBehavior(InstanceContextMode=InstanceContextMode.PerSession, IncludeExceptionDetailInFaults=true)]
    public class DataService : IDataService {
        
        public static readonly List<string> Calls = new List<string>();
        
        private static readonly Dictionary<string, Provider> Providers = new Dictionary<string, Provider>();
        
        private bool loggedIn;
        
        public static void Main(string[] args) {
            ServiceHost host = Open(args[0], args[1]);
            Console.WriteLine("Listening on net.tcp://{0}/{1}; Enter stops", args[0], args[1]);
            if (Console.ReadLine() == null) {
                Thread.Sleep(Timeout.Infinite);
            }
            host.Close();
        }
        
        public static ServiceHost Open(string address, string service) {
            ServiceHost host = new ServiceHost(typeof(DataService));
            KactusDiscovery.KnownTypes.Apply(host.AddServiceEndpoint(typeof(IDataService), new NetTcpBinding(SecurityMode.None), "net.tcp://" + address + "/" + service));
            host.Open();
            return host;
        }
        
        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError) {
            string user = Text(pDataIN, 0);
            Record("ProgramLogin", user);
            pDataOUT = null;
            if (user == "" || Text(pDataIN, 1) == "") {
                pStError = "Usuario o contraseña vacíos";
                return 1;
            }
            this.loggedIn = true;
            pDataOUT = new object[] { pDataIN[0] };
            pStError = "";
            return 0;
        }
        
        public int Generic(object[] pDataIN, out object[] pDataOUT) {
            this.Call("Generic", (object)pDataIN);
            pDataOUT = pDataIN;
            return pDataIN.Length;
        }
        
        public DateTime BuscarFechaServidor() {
            this.Call("BuscarFechaServidor");
            return DateTime.Now;
        }
        
        public void ActualizarSalidas(string pStCodProg) {
            this.Call("ActualizarSalidas", pStCodProg);
        }
        
        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT) {
            this.Call("BuscarPathProgramaArreglo", pArrPrograma, pStParams, pStTipUsua, pStCodUsua);
            pDataOUT = pArrPrograma.Select(program => (object)(program + "/" + pStParams)).ToArray();
        }
        
        public int GenerarRMT(object[] pDataIN) {
            this.Call("GenerarRMT", (object)pDataIN);
            return pDataIN.Length;
        }
        
        public void AsignaEmpresa(object[] pDataIN) {
            this.Call("AsignaEmpresa", (object)pDataIN);
        }
        
        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError) {
            this.Call("EjecutarSQL", (object)pDataIN);
            if (Text(pDataIN, 0) == "") {
                pDataOUT = null;
                pStError = "Sentencia vacía";
                return 1;
            }
            pDataOUT = pDataIN;
            pStError = "";
            return 0;
        }
        
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData) {
            this.Call("AS_ApplyUpdates", ProviderName, Delta, MaxErrors);
            lock (Providers) {
                Provider provider;
                if (!Providers.TryGetValue(ProviderName, out provider)) {
                    Providers.Add(ProviderName, provider = new Provider());
                }
                provider.Records.Add(Delta);
            }
            ErrorCount = 0;
            return null;
        }
        
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData) {
            this.Call("AS_GetRecords", ProviderName, Count, Options, CommandText, Params);
            lock (Providers) {
                Provider provider = Find(ProviderName);
                object[] records = provider.Records.Take(Count < 0 ? provider.Records.Count : Count).ToArray();
                provider.Params = Params;
                RecsOut = records.Length;
                return records;
            }
        }
        
        public object AS_DataRequest(string ProviderName, object[] Data) {
            this.Call("AS_DataRequest", ProviderName, Data);
            return Data;
        }
        
        public object AS_GetProviderNames() {
            this.Call("AS_GetProviderNames");
            lock (Providers) {
                return string.Join(",", Providers.Keys);
            }
        }
        
        public object AS_GetParams(string ProviderName, ref object OwnerData) {
            this.Call("AS_GetParams", ProviderName);
            lock (Providers) {
                return Find(ProviderName).Params;
            }
        }
        
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData) {
            this.Call("AS_RowRequest", ProviderName, Row, RequestType);
            return Row;
        }
        
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData) {
            this.Call("AS_Execute", ProviderName, CommandText, Params);
            lock (Providers) {
                Find(ProviderName).Params = Params;
            }
        }
        
        private void Call(string operation, params object[] args) {
            Record(operation, args);
            if (!this.loggedIn) {
                throw new FaultException("Sesión no iniciada");
            }
        }
        
        private static void Record(string operation, params object[] args) {
            string line = operation + "(" + string.Join(", ", args.Select(Format)) + ")";
            Console.WriteLine(line);
            lock (Calls) {
                Calls.Add(line);
            }
        }
        
        private static string Format(object value) {
            object[] array = value as object[];
            return array == null ? Convert.ToString(value) : "[" + string.Join(", ", array.Select(Format)) + "]";
        }
        
        private static string Text(object[] data, int index) {
            return data != null && index < data.Length ? Convert.ToString(data[index]) : "";
        }
        
        private static Provider Find(string name) {
            Provider provider;
            if (!Providers.TryGetValue(name, out provider)) {
                throw new FaultException("Proveedor desconocido: " + name);
            }
            return provider;
        }
        
        private class Provider {
            
            public readonly List<object> Records = new List<object>();
            
            public object Params;
        }
    }
}

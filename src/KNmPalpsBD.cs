namespace KNmPalpsBD {
    using System;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.GuidAttribute("733946AD-AEC6-41A4-8338-459F7FAC4F9E")]
    [System.Runtime.InteropServices.ProgIdAttribute("KNmPalpsBD.KNmPalps")]
    public class KNmPalps : IKNmPalps, Midas.IAppServer, System.IDisposable {
        
        private KNmPalpsBD.ServiceReference.IDataService com;
        
        private object g_data_in;
        
        private object g_data_out;
        
        private string g_Txterror;
        
        private string g_valueA;
        
        private string g_valueB;
        
        private string InactivityMessage = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData) {
            object aux;
            try {
                aux = this.com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if ((aux == null)) {
                    return System.DBNull.Value;
                }
                else {
                    return aux;
                }
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException) {
                this.InicializaServer();
                object auxR;
                auxR = this.com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if ((auxR == null)) {
                    return System.DBNull.Value;
                }
                else {
                    return auxR;
                }
            }
            catch (System.TimeoutException) {
                this.InicializaServer();
                object auxR;
                auxR = this.com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if ((auxR == null)) {
                    return System.DBNull.Value;
                }
                else {
                    return auxR;
                }
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+ex.Message));
            }
        }
        
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData) {
            if ((CommandText == null)) {
                CommandText = "";
            }
            if ((Params is System.DBNull)) {
                Params = "";
            }
            object[] aux;
            if (((Params is object[])
                        && !(Params is System.DBNull))) {
                aux = ((object[])(Params));
            }
            else {
                aux = new object[1];
                aux[0] = Params;
            }
            object obAux;
            try {
                obAux = this.com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref aux, ref OwnerData);
                Params = string.Empty;
                return obAux;
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException) {
                this.InicializaServer();
                object auxR;
                auxR = this.com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref aux, ref OwnerData);
                Params = string.Empty;
                return auxR;
            }
            catch (System.TimeoutException) {
                this.InicializaServer();
                object auxR;
                auxR = this.com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref aux, ref OwnerData);
                Params = string.Empty;
                return auxR;
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+ex.Message));
            }
        }
        
        public object AS_DataRequest(string ProviderName, object Data) {
            object[] aux;
            if ((Data is object[])) {
                aux = ((object[])(Data));
            }
            else {
                aux = new object[1];
                aux[0] = ((Data is System.DBNull) ? "" : Data);
            }
            try {
                return this.com.AS_DataRequest(ProviderName, aux);
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException) {
                this.InicializaServer();
                return this.com.AS_DataRequest(ProviderName, aux);
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+ex.Message));
            }
        }
        
        public object AS_GetProviderNames() {
            try {
                return this.com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException) {
                this.InicializaServer();
                return this.com.AS_GetProviderNames();
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+ex.Message));
            }
        }
        
        public object AS_GetParams(string ProviderName, ref object OwnerData) {
            try {
                return this.com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException) {
                this.InicializaServer();
                return this.com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+ex.Message));
            }
        }
        
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData) {
            try {
                return this.com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException) {
                this.InicializaServer();
                return this.com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+ex.Message));
            }
        }
        
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData) {
            try {
                this.com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException(ex.Message);
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+ex.Message));
            }
        }
        
        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError) {
            try {
                object[] l_data_in;
                object[] l_data_out;
                this.g_data_in = p_data_in;
                l_data_in = ((object[])(p_data_in));
                int retval = this.com.ProgramLogin(l_data_in, out l_data_out, out p_txtError);
                p_data_out = l_data_out;
                return retval;
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (System.TimeoutException ex) {
                p_data_out = 0;
                p_txtError = ex.Message;
                return 1;
            }
            catch (System.Exception ex) {
                throw new COMException(ex.Message);
            }
        }
        
        public int Generic(object pDataIN, out object pDataOUT) {
            object[] l_DataIN;
            if (!(pDataIN is object[])) {
                l_DataIN = new object[1];
                l_DataIN[0] = ((pDataIN is System.DBNull) ? "" : pDataIN);
            }
            else {
                l_DataIN = ((object[])(pDataIN));
            }
            try {
                object[] l_DataOUT;
                int retval = this.com.Generic(l_DataIN, out l_DataOUT);
                pDataOUT = l_DataOUT;
                return retval;
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName+InactivityMessage));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+ex.Message));
            }
        }
        
        public System.DateTime BuscarFechaServidor() {
            try {
                return this.com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException ex) {
                throw new COMException((ex.Message));
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+"  "+ex.Message));
            }
        }
        
        public void ActualizarSalidas(string pStCodProg) {
            try {
                this.com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException ex) {
                throw new COMException((ex.Message));
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+"  "+ex.Message));
            }
        }
        
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT) {
            try {
                object[] l_arrPrograma;
                l_arrPrograma = ((object[])(pArrPrograma));
                object[] l_DataOUT;
                this.com.BuscarPathProgramaArreglo(l_arrPrograma, pStParams, pStTipUsua, pStCodUsua, out l_DataOUT);
                pDataOUT = l_DataOUT;
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+"  "+ex.Message));
            }
        }
        
        public int GenerarRMT(object pDataIN) {
            try {
                object[] l_DataIN;
                l_DataIN = ((object[])(pDataIN));
                return this.com.GenerarRMT(l_DataIN);
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+"  "+ex.Message));
            }
        }
        
        public void AsignaEmpresa(object pDataIN) {
            try {
                object[] l_DataIN;
                l_DataIN = ((object[])(pDataIN));
                this.com.AsignaEmpresa(l_DataIN);
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.TimeoutException ex) {
                throw new COMException((ex.GetType().FullName+"  "+InactivityMessage));
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+"  "+ex.Message));
            }
        }
        
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError) {
            try {
                object[] l_DataIN;
                object[] l_DataOUT;
                l_DataIN = ((object[])(pDataIN));
                int retval = this.com.EjecutarSQL(l_DataIN, out l_DataOUT, out pStError);
                pDataOUT = l_DataOUT;
                return retval;
            }
            catch (System.ServiceModel.FaultException Fault) {
                throw new COMException(Fault.Message);
            }
            catch (System.ServiceModel.CommunicationException) {
                this.InicializaServer();
                object[] l_DataIN;
                object[] l_DataOUT;
                l_DataIN = ((object[])(pDataIN));
                int retval = this.com.EjecutarSQL(l_DataIN, out l_DataOUT, out pStError);
                pDataOUT = l_DataOUT;
                return retval;
            }
            catch (System.TimeoutException) {
                this.InicializaServer();
                object[] l_DataIN;
                object[] l_DataOUT;
                l_DataIN = ((object[])(pDataIN));
                int retval = this.com.EjecutarSQL(l_DataIN, out l_DataOUT, out pStError);
                pDataOUT = l_DataOUT;
                return retval;
            }
            catch (System.Exception ex) {
                throw new COMException((ex.GetType().FullName+"  "+ex.Message));
            }
        }
        
        private void InicializaServer() {
            this.Set_Appserver(g_valueA, g_valueB);
            if ((this.ProgramLogin(this.g_data_in, out this.g_data_out, out this.g_Txterror) == 1)) {
                throw new COMException(this.g_Txterror);
            }
        }
        
        public void Set_Appserver(string valueA, string valueB) {
            this.g_valueA = valueA;
            this.g_valueB = valueB;
            KactusDiscovery.ServiceWrapper<KNmPalpsBD.ServiceReference.IDataService> sw = new KactusDiscovery.ServiceWrapper<KNmPalpsBD.ServiceReference.IDataService>(valueA, valueB);
            if ((this.com != null)) {
                ((System.ServiceModel.IClientChannel)(this.com)).Abort();
            }
            this.com = sw.Channel;
        }
        
        void OnChannelFaulted(object sender, EventArgs e) { }
        
        public void Dispose()
        {
            if (com != null) {
                if ((((System.ServiceModel.IClientChannel)(com)).State == System.ServiceModel.CommunicationState.Faulted)) {
                    ((System.ServiceModel.IClientChannel)(com)).Abort();
                }
                else {
                    try {
                        ((System.ServiceModel.ICommunicationObject)(com)).Close();
                    }
                    catch (System.ServiceModel.CommunicationException) {
                        ((System.ServiceModel.IClientChannel)(com)).Abort();
                    }
                    catch (System.TimeoutException) {
                        ((System.ServiceModel.IClientChannel)(com)).Abort();
                    }
                }
            }
        }
    }
}

namespace KNmPalpsBD.ServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kactus", ConfigurationName="ServiceReference.IKNmPalpsWCF", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IDataService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/AS_ApplyUpdates", ReplyAction="http://kactus/IKNmPalpsWCF/AS_ApplyUpdatesResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/AS_GetRecords", ReplyAction="http://kactus/IKNmPalpsWCF/AS_GetRecordsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/AS_DataRequest", ReplyAction="http://kactus/IKNmPalpsWCF/AS_DataRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_DataRequest(string ProviderName, object[] Data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/AS_GetProviderNames", ReplyAction="http://kactus/IKNmPalpsWCF/AS_GetProviderNamesResponse")]
        object AS_GetProviderNames();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/AS_GetParams", ReplyAction="http://kactus/IKNmPalpsWCF/AS_GetParamsResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_GetParams(string ProviderName, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/AS_RowRequest", ReplyAction="http://kactus/IKNmPalpsWCF/AS_RowRequestResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/AS_Execute", ReplyAction="http://kactus/IKNmPalpsWCF/AS_ExecuteResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/ProgramLogin", ReplyAction="http://kactus/IKNmPalpsWCF/ProgramLoginResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/Generic", ReplyAction="http://kactus/IKNmPalpsWCF/GenericResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int Generic(object[] pDataIN, out object[] pDataOUT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/BuscarFechaServidor", ReplyAction="http://kactus/IKNmPalpsWCF/BuscarFechaServidorResponse")]
        System.DateTime BuscarFechaServidor();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/ActualizarSalidas", ReplyAction="http://kactus/IKNmPalpsWCF/ActualizarSalidasResponse")]
        void ActualizarSalidas(string pStCodProg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/BuscarPathProgramaArreglo", ReplyAction="http://kactus/IKNmPalpsWCF/BuscarPathProgramaArregloResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/GenerarRMT", ReplyAction="http://kactus/IKNmPalpsWCF/GenerarRMTResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int GenerarRMT(object[] pDataIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/AsignaEmpresa", ReplyAction="http://kactus/IKNmPalpsWCF/AsignaEmpresaResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        void AsignaEmpresa(object[] pDataIN);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kactus/IKNmPalpsWCF/EjecutarSQL", ReplyAction="http://kactus/IKNmPalpsWCF/EjecutarSQLResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError);
    }
}

/*
 * COM-visible contract whose implementation forwards each call to a remote service channel.
 * Set_Appserver creates that channel, so it must run first. ProgramLogin's input is kept for a
 * later re-login after a dropped connection.
 */
namespace KNmPalpsBD {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.GuidAttribute("7820652E-929E-418C-AA41-2520ECF2A5B0")]
    public interface IKNmPalps {
        
        void Set_Appserver(string valueA, string valueB);

        /// <summary>
        /// Returns 1, with the message in p_txtError, when the connection fails or times out.
        /// </summary>
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);

        /// <summary>
        /// Input that is not an array is sent as a one-element array, with DBNull turned into an
        /// empty string.
        /// </summary>
        int Generic(object pDataIN, out object pDataOUT);

        System.DateTime BuscarFechaServidor();

        void ActualizarSalidas(string pStCodProg);

        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);

        int GenerarRMT(object pDataIN);

        void AsignaEmpresa(object pDataIN);

        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
    }
}

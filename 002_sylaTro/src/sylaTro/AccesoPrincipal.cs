/*
 * Holds the state shared across the program: user ID, password and logged-in flag, company and
 * office IDs, selected printer, camera and scanner names, and lists of packages, receivings,
 * containers and tracking records. A small record of three string totals is also defined. Each
 * Acceso instance creates its own web service client, utility object and wait form when it is
 * constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Forms;
using static sylaTro.Receivings;

namespace sylaTro
{
    public class  Acceso
    {
        #region --- Propiedades --- 
        public object MWan { get; set; }
        public string Meta { get; set; }
        public string Digitado { get; set; }
        public string SerieAB { get; set; }
        public List<Paquetes> ldPaquetes { get; set; }
        public List<sylaTro.Receivings> ldreceivings { get; set; }
        public List<sylaTro.contenedores> ldcontenedores { get; set; }
        public List<EmbarqueDetalle> LscontenedorES { get; set; }
        public List<PaquetesPendientes> lPaquetesPendientes { get; set; }
        public List<Rastreos> lRastreo { get; set; }
        /// <summary>
        /// Public array behind Categorias. Replacing or editing it changes what Categorias returns
        /// on its next read.
        /// </summary>
        public string[] categoria = new string[] { "A", "B", "C", "D", "ALTO VALOR", "BAJO VALOR" };
        public string Pantalla { get; set; }
        public string Numero { get; set; }
        private const string TokenID = "YOUR_TOKEN_ID";
        /// <summary>
        /// Read-only. It always returns the TokenID constant, so it cannot differ between
        /// instances.
        /// </summary>
        public string token
        {
            get
            {
                return TokenID;
            }
         }
        public string usuarioID { get; set; }
        public string Password { get; set; }
        public Boolean Logueado { get; set; }
        public string Estatus { get; set; }
        public string CompaniaID { get; set; }
        public string OficinaID { get; set; }
        public string PrintParametros { get; set; }
        public string Tabla { get; set; }
        public string Archvio { get; set; }
        public string cbPrintName { get; set; }
        public string cbPrintNameFact { get; set; }
        public string cbCam { get; set; }
        public string cbScaner { get; set; }
        public Clientes Clientes { get; set; }
        /// <summary>
        /// Builds a new list from categoria on each read. Adding to the returned list leaves the
        /// array unchanged.
        /// </summary>
        public List<string> Categorias { get { return categoria.ToList(); } }
        /// <summary>
        /// Built with the parameterless constructor when each Acceso is created.
        /// </summary>
        public wsQUATAVIO.ServiceSoapClient ws = new wsQUATAVIO.ServiceSoapClient();
        public Util Utilidades = new Util();
        public WaitForm1 waitForm = new WaitForm1();
        
        #endregion
    }

    /// <summary>
    /// Cantidad, FOB and Peso are strings, so arithmetic on them needs parsing first.
    /// </summary>
    public class AlertaDigitados
    {
        public string Cantidad { get; set; }
        public string FOB { get; set; }        
        public string Peso { get; set; }     
    }
}

/*
 * Reads single values from the SQL database and calls a remote REST API for containers, orders,
 * locations, origins and destinations. Most query helpers build a SELECT or exec text by joining
 * arguments that have passed through EscapeSql. They run it with ExecSqlDirect in mode "V" and
 * read column 0 of row 0 once GetRowData accepts the DataSet; otherwise they return a typed
 * default. Helpers that take an Acceso use its token, CompaniaID and OficinaID. The others use
 * this.TokenID and store their result in the instance field ds, so those calls share that field on
 * one Util object. The REST methods build a URL from ZippyApiData, send a bearer token, strip the
 * reply text and deserialize it with Newtonsoft.Json, then either log failures or return the
 * default result object.
 */
namespace sylaTro
{
    #region
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;
    using RestSharp;

    #endregion

    /// <summary>
    /// Class Util.
    /// </summary>
    public partial class Util
    {
        /// <summary>
        /// Escapes a value for use inside a SQL string literal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        private static string EscapeSql(object value)
        {
            // Doubles each single quote so the value can sit between the quotes that callers put
            // around it; for example O'Neil becomes O''Neil. A null value gives null, and string
            // concatenation turns that into nothing, so the query then compares with ''. Only
            // quotes are changed, so % and _ still act as wildcards inside the LIKE patterns
            // below.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Paises the medidas.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>true if XXXX, false otherwise.</returns>
        public bool PaisMedidas(string codigo, Acceso a)
        {
            // Starts at false, so a missing client or country row gives false without touching the
            // database value.
            var Valido = false;

            // The value returned by ShippingClass.getShipper is what gets matched as ClienteID,
            // not codigo itself.
            string Host = ShippingClass.getShipper(codigo);
            // Joins the client to gePaises through PaisID and reads that country's Medidas flag,
            // limited to the caller's company.
            var strsql = "select Medidas From gePaises P with(nolock) inner join clientes C with(nolock) on C.PaisID = P.PaisID where C.CompaniaID='" + EscapeSql(a.CompaniaID) + "' and C.ClienteID='" + EscapeSql(Host) + "'";
            var Token = a.token;


            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            // bool.Parse accepts True or False in any letter case, which is how a bit column
            // prints. A NULL column prints as empty text, and bool.Parse then throws
            // FormatException, which is not caught in this method.
            if (GetRowData(ds)) Valido = bool.Parse(ds.Tables[0].Rows[0][0].ToString());

            return Valido;
        }

        /// <summary>
        /// coes the instruccion tipos.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.Int32.</returns>
        public int coInstruccionTiposEntrada(string codigo, Acceso a)
        {
            // Defaults to 1, so an empty codigo or an unknown or inactive type both give 1.
            int Valido = 1;
            // Only the exact empty string skips the database. A null codigo is not equal to "" and
            // goes on to getShipper.
            if (codigo != "")
            {
                string Host = ShippingClass.getShipper(codigo);
                var strsql = "   select Permitir from  coInstruccionTipos  where TipoID='" + EscapeSql(Host) + "' and Estatus='Activo'";
                var Token = a.token;


                var ds = new DataSet();
                ds = ExecSqlDirect(Token, "V", strsql, "01");
                // int.Parse reads Permitir as text. A NULL value prints as empty text and would
                // throw FormatException here.
                if (GetRowData(ds)) Valido = int.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return Valido;
        }

        /// <summary>
        /// Gets the id of the transpostitaby name.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="Nombre">The nombre.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string GetTranspostitabyName(string codigo, string Nombre, Acceso a)
        {
            // Empty result means no active supplier in the category matched.
            string Valido = "";

            // Matches CategoriaID exactly and Nombre as a substring of either the supplier name or
            // its ID, so Nombre 'EX' finds both 'EXPRESS' and 'DEX'. There is no ORDER BY, so the
            // server decides which match comes first, and only that one is returned. An empty
            // Nombre gives '%%', which matches every active supplier in the category with a
            // non-null name or ID.
            var strsql = "  select      SuplidorID    FROM   Suplidores where CategoriaID='" + EscapeSql(codigo) + "' and (SuplidorNombre like '%" + EscapeSql(Nombre) + "%' or SuplidorID like '%" + EscapeSql(Nombre) + "%'  ) and Estatus='Activo'";
            var Token = a.token;


            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Categorias the nombre.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string CategoriaNombre(string codigo, Acceso a)
        {
            // Returns the name of an active category, or empty when the ID is unknown or the
            // category is not Activo.
            string Valido = "";
            var strsql = "   select CategoriaNombre from  Categoria  where CategoriaID='" + EscapeSql(codigo) + "' and Estatus='Activo'";
            var Token = a.token;


            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Contenedios the categoria.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string ContenedioCategoria(string codigo, Acceso a)
        {
            string Valido = "";
            // Finds the category by ContenidoID. ContenedioNombreCategoria below does the same
            // lookup by the Contenido column instead; both return the CategoriaID text or empty.
            var strsql = "   select CategoriaID from  coContenidos  where ContenidoID='" + EscapeSql(codigo) + "' and Estatus='Activo'";
            var Token = a.token;


            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Contenedores the nombre categoria.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string ContenedioNombreCategoria(string codigo, Acceso a)
        {
            string Valido = "";
            // Same as ContenedioCategoria, but codigo is matched against the Contenido column
            // rather than ContenidoID.
            var strsql = "   select CategoriaID from  coContenidos  where Contenido='" + EscapeSql(codigo) + "' and Estatus='Activo'";
            var Token = a.token;


            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Categorias the retener.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>true if XXXX, false otherwise.</returns>
        public bool CategoriaRetener(string codigo, Acceso a)
        {
            // Starts at false, so an unknown or inactive category means no Retener.
            bool Valido = false;
            var strsql = "   select Retener from  Categoria  where CategoriaID='" + EscapeSql(codigo) + "' and Estatus='Activo'";
            var Token = a.token;


            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            // Parses Retener with bool.Parse. A NULL Retener prints as empty text and throws
            // FormatException.
            if (GetRowData(ds)) Valido = bool.Parse(ds.Tables[0].Rows[0][0].ToString());

            return Valido;
        }

        /// <summary>
        /// coes the instruccion tipos salida.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.Int32.</returns>
        public int coInstruccionTiposSalida(string codigo, Acceso a)
        {
            // Unlike coInstruccionTiposEntrada, codigo is used as TipoID directly without
            // ShippingClass.getShipper, and the default is 0 instead of 1.
            int Valido = 0;
            var strsql = "   select Salida from  coInstruccionTipos with(nolock)  where TipoID='" + EscapeSql(codigo) + "' and Estatus='Activo'";
            var Token = a.token;


            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            // A NULL Salida prints as empty text and would make int.Parse throw FormatException.
            if (GetRowData(ds)) Valido = int.Parse(ds.Tables[0].Rows[0][0].ToString());

            return Valido;
        }

        /// <summary>
        /// coes the instruccion tipo nombre.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string coInstruccionTipoNombre(string codigo, Acceso a)
        {
            // Reads the display name from the same coInstruccionTipos table that feeds the
            // Permitir and Salida lookups, and returns empty for an unknown or inactive TipoID.
            string Valido = "";
            var strsql = "   select TipoNombre from  coInstruccionTipos with(nolock)    where TipoID='" + EscapeSql(codigo) + "' and Estatus='Activo'";
            var Token = a.token;


            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Trackings the instruccion tipo identifier.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string TrackingInstruccionTipoID(string codigo, Acceso a)
        {
            // Empty result means no pending instruction was found for the tracking in this
            // company.
            string Valido = "";
            string Host = ShippingClass.getShipper(codigo);
            // Finds a pending instruction (Realizado '0', Estatus Activo) in the caller's company
            // whose Tracking contains the shipper value, so '12345' also matches a stored
            // '9912345'. When several match, the first row returned wins.
            var strsql = "select TipoInstruccionID from EmbarqueInstrucciones where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and Tracking like '%" + EscapeSql(Host) + "%' and Realizado='0' and Estatus='Activo'";
            var Token = a.token;


            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Trackings the instruccion tipo identifier in any company.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string TrackingInstruccionTipoIDocr(string codigo, Acceso a)
        {
            // Same lookup as TrackingInstruccionTipoID but with no CompaniaID filter, so a pending
            // instruction in any company can match.
            string Valido = "";
            // An empty codigo returns "" without calling getShipper or the database.
            if (codigo != "")
            {
                string Host = ShippingClass.getShipper(codigo);
                var strsql = "select TipoInstruccionID from EmbarqueInstrucciones where  Tracking like '%" + EscapeSql(Host) + "%' and Realizado='0' and Estatus='Activo'";
                var Token = a.token;


                var ds = new DataSet();
                ds = ExecSqlDirect(Token, "V", strsql, "01");
                if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            }
            return Valido;
        }

        /// <summary>
        /// Trackings the instruccion nota in any company.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string TrackingInstruccionNotaocr(string codigo, Acceso a)
        {
            // Here the guard is on the getShipper result rather than on codigo, so getShipper runs
            // even for empty input, and only an empty result skips the query.
            string Host = ShippingClass.getShipper(codigo);
            string Valido = "";
            if (Host != "")
            {
                // No company filter, so the note of the first pending matching instruction in any
                // company is returned.
                var strsql = "select Nota from EmbarqueInstrucciones where Tracking like '%" + EscapeSql(Host) + "%' and Realizado='0' and Estatus='Activo'";
                var Token = a.token;


                var ds = new DataSet();
                ds = ExecSqlDirect(Token, "V", strsql, "01");
                if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            }
            return Valido;
        }

        /// <summary>
        /// Trackings the instruccion nota.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string TrackingInstruccionNota(string codigo, Acceso a)
        {
            // Company-scoped counterpart of TrackingInstruccionNotaocr: the same substring match
            // on Tracking, but limited to a.CompaniaID.
            string Host = ShippingClass.getShipper(codigo);
            string Valido = "";
            if (Host != "")
            {
                var strsql = "select Nota from EmbarqueInstrucciones where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and Tracking like '%" + EscapeSql(Host) + "%' and Realizado='0' and Estatus='Activo'";
                var Token = a.token;


                var ds = new DataSet();
                ds = ExecSqlDirect(Token, "V", strsql, "01");
                if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            }
            return Valido;
        }

        /// <summary>
        /// Clientes the instruccion.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>true if the customer has a pending instruction, false otherwise.</returns>
        public bool ClienteInstruccion(string codigo, Acceso a)
        {
            // No row leaves false.
            bool Valido = false;

            // Selects the literal 'true', so any matching row parses to true. idcliente must equal
            // codigo exactly within the caller's company.
            string strsql = "select 'true'  from EmbarqueInstrucciones with(nolock) where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and idcliente='" + EscapeSql(codigo) + "' and Realizado='0' and Estatus='Activo'";
            string Token = a.token;

            DataSet ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = bool.Parse(ds.Tables[0].Rows[0][0].ToString());

            return Valido;
        }

        /// <summary>
        /// Trackings the existe.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>true if the tracking was received and has not left, false otherwise.</returns>
        public bool TrackingExiste(string codigo, Acceso a)
        {
            // false unless a matching row exists.
            bool Valido = false;

            // Exact tracking match in the caller's company. Rows whose estatus is Salida are
            // skipped, so a tracking that has only Salida rows gives false. A NULL estatus is also
            // skipped, because NOT IN against NULL is not true in SQL.
            string strsql = "select 'true'  from [dbo].[coRecepcionesTracking] with(nolock) where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and Tracking='" + EscapeSql(codigo) + "' and estatus not in('Salida')";
            string Token = a.token;

            DataSet ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = bool.Parse(ds.Tables[0].Rows[0][0].ToString());

            return Valido;
        }

        /// <summary>
        /// Trackings the contenido.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string TrackingContenido(string codigo, Acceso a)
        {
            // "0" rather than empty marks that no package matched.
            string Valido = "0";

            // The Tracking <> 'N/A' test keeps a codigo of 'N/A' from matching every package whose
            // Tracking holds that text. The same codigo is still compared with Paquete and
            // ReferenciaSec, and any of the three can match.
            string strsql = "select Descripcion  from [dbo].coguiasPaquetes with(nolock) where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and ((Tracking='" + EscapeSql(codigo) + "' and Tracking <>'N/A' ) or Paquete='" + EscapeSql(codigo) + "' or ReferenciaSec='" + EscapeSql(codigo) + "')";
            string Token = a.token;

            DataSet ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Trackings the procesado.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string TrackingProcesado(string codigo, Acceso a)
        {
            string Valido = "";
            // Any codigo containing N/A returns empty without querying. A null codigo throws
            // NullReferenceException at Contains.
            if (!codigo.Contains("N/A"))
            {
                // No company filter and a substring match. The result text is 'true|' followed by
                // Paquete, for example 'true|P10001', so the package value sits after the bar.
                string strsql = "select 'true|' + Paquete  from [dbo].coguiasPaquetes with(nolock) where Tracking like '%" + EscapeSql(codigo) + "%'";
                string Token = a.token;


                var ds = new DataSet();
                ds = ExecSqlDirect(Token, "V", strsql, "01");
                if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            }

            return Valido;
        }

        /// <summary>
        /// Guias the factura identifier.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string GuiaFacturaID(string codigo, Acceso a)
        {
            string Valido = "";

            // Matches codigo against guia with '0001' appended, so codigo 'G5000001' finds guia
            // 'G500'. GetPaquetebyGuia appends the same suffix to build a package value.
            string strsql = "select FacturaTID from coguias With(nolock) where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and guia +'0001'= '" + EscapeSql(codigo) + "'";
            string Token = a.token;
            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Trackings the guia.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string TrackingGuia(string codigo, Acceso a)
        {
            string Valido = "";

            // Substring match on Tracking within the company. An empty codigo becomes '%%' and
            // matches any package with a non-null Tracking.
            string strsql = "select Paquete from coGuiasPaquetes With(nolock) where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and Tracking like '%" + EscapeSql(codigo) + "%'";
            string Token = a.token;
            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Trackings the recivido.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string TrackingRecivido(string codigo, Acceso a)
        {
            string Valido = "";

            // The stored procedure gets only codigo and no company. The first column of the first
            // row of its first result set is returned.
            string strsql = "exec [dbo].[sp_RecividoTracking] '" + EscapeSql(codigo) + "'";
            string Token = a.token;
            var ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Trackings the transportista.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string TrackingTransportista(string codigo, Acceso a)
        {
            string Valido = "";
            // Only codes longer than 8 characters are looked up: a 9-character code queries, and
            // an 8-character one returns empty. A null codigo throws at Length.
            if (codigo.Length > 8)
            {
                // Substring match on Tracking inside the caller's company, returning the carrier
                // of the first matching reception row.
                string strsql = "select TransportistaID from [dbo].[coRecepcionesTracking] With(nolock) where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and Tracking like '%" + EscapeSql(codigo) + "%'";
                string Token = a.token;

                var ds = new DataSet();
                ds = ExecSqlDirect(Token, "V", strsql, "01");
                if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            }
            return Valido;
        }

        /// <summary>
        /// Clientes the identifier idruta.
        /// </summary>
        /// <param name="ProductoID">The producto identifier.</param>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <returns>System.String.</returns>
        public string ClienteIDIdruta(string ProductoID, string CompaniaID)
        {
            string Valido = "";

            var strsql = "Select IdRuta from clientes with(nolock) where ClienteID='" + EscapeSql(ProductoID) + "' and CompaniaID='" + EscapeSql(CompaniaID) + "'";

            // ProductoID is compared with ClienteID. The query runs with this.TokenID, and its
            // DataSet replaces whatever the shared ds field held.
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Clientes the identifier telefono.
        /// </summary>
        /// <param name="ProductoID">The producto identifier.</param>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <returns>System.String.</returns>
        public string ClienteIDTelefono(string ProductoID, string CompaniaID)
        {
            string Valido = "";

            // Reads the Celular column of the client in the given company through this.TokenID and
            // the shared ds field; empty when the client is missing.
            var strsql = "Select Celular from clientes with(nolock) where ClienteID='" + EscapeSql(ProductoID) + "' and CompaniaID='" + EscapeSql(CompaniaID) + "'";

            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();

            return Valido;
        }

        /// <summary>
        /// Clientes the identifier instruccion.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>true if XXXX, false otherwise.</returns>
        public bool ClienteIDInstruccion(string codigo, Acceso a)
        {
            bool Valido = false;

            // Same condition as ClienteInstruccion, but it selects 1.
            string strsql = "select  1  from EmbarqueInstrucciones with(nolock) where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and idcliente='" + EscapeSql(codigo) + "' and Realizado='0' and Estatus='Activo'";
            string Token = a.token;

            DataSet ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            // Compares the text with "1" instead of parsing it, so this method has no
            // FormatException path.
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString() == "1";

            return Valido;
        }

        /// <summary>
        /// Guias the instruccion.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="a">a.</param>
        /// <returns>true if XXXX, false otherwise.</returns>
        public bool GuiaInstruccion(string codigo, Acceso a)
        {
            bool Valido = false;

            // Exact match on Guia with the same pending and active conditions as
            // ClienteIDInstruccion.
            string strsql = "select  1  from EmbarqueInstrucciones with(nolock) where CompaniaID='" + EscapeSql(a.CompaniaID) + "' and Guia='" + EscapeSql(codigo) + "' and Realizado='0' and Estatus='Activo'";
            string Token = a.token;

            DataSet ds = new DataSet();
            ds = ExecSqlDirect(Token, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString() == "1" ? true : false;

            return Valido;
        }

        /// <summary>
        /// Gets the datos.
        /// </summary>
        /// <param name="tipo">The tipo.</param>
        /// <param name="objs">The objs.</param>
        /// <returns>System.Object[].</returns>
        public static object[] GetDatos(string tipo, object objs)
        {
            // Packs the pair into a two-element array, with tipo at index 0 and the object
            // reference at index 1.
            object[] o = new object[2];
            o[0] = tipo;
            o[1] = objs;
            return o;
        }

        /// <summary>
        /// Mails the template tema.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string MailTemplateTema(string CompaniaID, Acceso a)
        {
            var Valido = string.Empty;

            // The first parameter is matched against MailTemplateID and the company comes from
            // a.CompaniaID. The query runs with this.TokenID, not a.token.
            string strsql = "Select Tema from MailTemplate with(nolock) where MailTemplateID='" + EscapeSql(CompaniaID) + "' and  CompaniaID='" + EscapeSql(a.CompaniaID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Gets the validar secuencia.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="a">a.</param>
        /// <returns>true if XXXX, false otherwise.</returns>
        public bool GetValidarSecuencia(string CompaniaID, Acceso a)
        {
            var Valido = false;

            // true when the number already exists in tmpSecuenciaGuias for the caller's company.
            // The selected value is not read; only whether GetRowData accepts the result matters.
            string strsql = "Select [Numero] from [tmpSecuenciaGuias] with(nolock) where  CompaniaID='" + EscapeSql(a.CompaniaID) + "' and [Numero]='" + EscapeSql(CompaniaID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = true;
            return Valido;
        }

        /// <summary>
        /// Gets the validar secuencia.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="a">a.</param>
        /// <param name="Usuario">The usuario.</param>
        /// <returns>true if XXXX, false otherwise.</returns>
        public bool GetValidarSecuencia(string CompaniaID, Acceso a, string Usuario)
        {
            var Valido = false;

            // Excludes rows whose Usuario equals the given one, so true means another user holds
            // the number. With rows for users U1 and U2, U1 still gets true; with a row for U1
            // alone, U1 gets false.
            string strsql = "Select [Numero] from [tmpSecuenciaGuias] with(nolock) where  CompaniaID='" + EscapeSql(a.CompaniaID) + "' and [Numero]='" + EscapeSql(CompaniaID) + "' and Usuario!='" + EscapeSql(Usuario) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = true;
            return Valido;
        }

        /// <summary>
        /// Gets the guia.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string GetGuia(string CompaniaID, Acceso a)
        {
            var Valido = string.Empty;

            // Reverse of GetGuiabyGuia: the first parameter is matched as TransaccionID and the
            // guia is returned, limited to the caller's company and office.
            string strsql = "Select guia from COGuias with(nolock) where  CompaniaID='" + EscapeSql(a.CompaniaID) + "' and OficinaID='" + EscapeSql(a.OficinaID) + "' and TransaccionID='" + EscapeSql(CompaniaID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Gets the guiaby tracking.
        /// </summary>
        /// <param name="guia">The guia.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string GetGuiabyTracking(string guia, Acceso a)
        {
            // Starts from the input, so an unknown tracking comes back unchanged. A hit replaces
            // it with the Paquete of the exact tracking match.
            var Valido = guia;

            string strsql = "Select Paquete  from coguiaspaquetes with(nolock) where  CompaniaID='" + EscapeSql(a.CompaniaID) + "' and  Tracking='" + EscapeSql(guia) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Gets the paquetebygu.
        /// </summary>
        /// <param name="guia">The guia.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string GetPaquetebyGuia(string guia, Acceso a)
        {
            var Valido = guia;

            // Appends '0001' to guia, so 'G500' looks for package 'G5000001'. Because Valido
            // starts as guia, a missing package returns the input unchanged.
            string strsql = "Select Paquete  from coguiaspaquetes with(nolock) where  CompaniaID='" + EscapeSql(a.CompaniaID) + "' and  paquete='" + EscapeSql(guia) + "0001'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Gets the guiabyguia.
        /// </summary>
        /// <param name="guia">The guia.</param>
        /// <param name="a">a.</param>
        /// <returns>System.String.</returns>
        public string GetGuiabyGuia(string guia, Acceso a)
        {
            var Valido = string.Empty;

            // Returns the TransaccionID of an exact guia in the caller's company and office, or
            // empty when none exists.
            string strsql = "Select TransaccionID  from COGuias with(nolock) where  CompaniaID='" + EscapeSql(a.CompaniaID) + "' and OficinaID='" + EscapeSql(a.OficinaID) + "' and guia='" + EscapeSql(guia) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Mails the template cuerpo.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <returns>System.String.</returns>
        public string MailTemplateCuerpo(string CompaniaID)
        {
            var Valido = string.Empty;

            // Unlike MailTemplateTema, there is no company filter, so the first template with that
            // ID is used.
            string strsql = "Select Cuerpo from MailTemplate with(nolock) where MailTemplateID='" + EscapeSql(CompaniaID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Emails the valido.
        /// </summary>
        /// <param name="Email">The email.</param>
        /// <returns>true if XXXX, false otherwise.</returns>
        public bool EmailValido(string Email)
        {
            // Defaults to true, so when GetRowData rejects the result the address counts as valid.
            var Valido = true;

            string strsql = "select dbo.fnAppEmailCheck( '" + EscapeSql(Email) + "')";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            // The database function's result must print as True or False in any letter case, or
            // bool.Parse throws.
            if (GetRowData(ds)) Valido = bool.Parse(ds.Tables[0].Rows[0][0].ToString());
            return Valido;
        }

        /// <summary>
        /// Parametros the valor.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="ParametroID">The parametro identifier.</param>
        /// <returns>System.String.</returns>
        public string ParametroValor(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            // isnull turns a NULL value into '', so a missing parameter and a NULL value both give
            // "". Only Activo rows count.
            string strsql = "Select isnull(ParametroValor,'') as ParametroValor  from companiaparametros with(nolock) where CompaniaID='" + EscapeSql(CompaniaID) + "' and ParametroID='" + EscapeSql(ParametroID) + "' and Estatus='Activo'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Creates the MD5.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        public static string CreateMD5(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Encoding.ASCII replaces each non-ASCII character with '?', so inputs that differ
                // only in such characters hash the same.
                byte[] inputBytes = Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // Each of the 16 hash bytes becomes two hex digits, 32 characters in all. X2
                    // writes 0x0A as "0A", and ToLower below turns it into "0a".
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString().ToLower();
            }
        }

        /// <summary>
        /// Getlocations the list.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <returns>System.Collections.Generic.List&lt;ZippyAPIJsonlocations&gt;.</returns>
        public List<ZippyAPIJsonlocations> Getlocations(ZippyApiData Data)
        {
            // Result is created before the try so the catch can still return its pickup_locations,
            // whatever its default holds, after a network, substring or parsing failure.
            ZippyAPIJsonLocations Result = new ZippyAPIJsonLocations();
            try
            {
                // The user value is appended to the query string as given, without URL encoding.
                var client = new RestClient(Data.ZippyApiRoot + "api/locations/list?user=" + Data.ZippyApiUser);

                // The JavaScriptSerializer created here is not used in this method.
                var javaScriptSerializer = new JavaScriptSerializer();
                var request = new RestRequest();
                request.Method = Method.GET;

                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Authorization", "Bearer " + Data.ZippyApiAuth);

                // Execute reports HTTP failures in the response instead of throwing, so an error
                // body goes through the same parsing below.
                var response = client.Execute(request);
                // Removes every backslash, including any inside string values, then trims.
                var converted = response.Content.ToString().Replace("\\", string.Empty).Trim();
                // Substring(1, Length - 1) drops only the first character and keeps index 1 to the
                // end, so a 10-character text keeps its last 9. Empty content gives Substring(1,
                // -1), which throws ArgumentOutOfRangeException and goes to the catch.
                converted = converted.Substring(1, converted.Length - 1);

                Result = JsonConvert.DeserializeObject<ZippyAPIJsonLocations>(converted);
                return Result.pickup_locations;
            }
            catch (System.Exception ex)
            {
                return Result.pickup_locations;
            }
        }

        /// <summary>
        /// Getorigenses the list.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <returns>System.Collections.Generic.List&lt;ZippyAPIJsonorigins&gt;.</returns>
        public List<ZippyAPIJsonorigins> GetOrigens(ZippyApiData Data)
        {
            // Same flow as Getlocations without the Accept header. The bare catch returns the
            // default Origins of the new result object.
            ZippyAPIJsonOrigins Result = new ZippyAPIJsonOrigins();
            try
            {
                var client = new RestClient(Data.ZippyApiRoot + "api/origins/list?user=" + Data.ZippyApiUser);

                var request = new RestRequest();
                request.Method = Method.GET;

                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", "Bearer " + Data.ZippyApiAuth);

                var response = client.Execute(request);

                // Same unwrapping as Getlocations: backslashes out, trim, first character dropped.
                // Empty content throws and ends in the catch.
                var converted = response.Content.ToString().Replace("\\", string.Empty).Trim();
                converted = converted.Substring(1, converted.Length - 1);

                Result = JsonConvert.DeserializeObject<ZippyAPIJsonOrigins>(converted);

                return Result.Origins;
            }
            catch
            {
                return Result.Origins;
            }
        }

        /// <summary>
        /// Getdestinations the list.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <returns>System.Collections.Generic.List&lt;ZippyAPIJsondestinations&gt;.</returns>
        public List<ZippyAPIJsondestinations> Getdestinations(ZippyApiData Data)
        {
            // Same flow as GetOrigens against the destinations endpoint, returning the
            // destinations list or the default of the new result object.
            ZippyAPIJsonDestinations Result = new ZippyAPIJsonDestinations();
            try
            {

                var client = new RestClient(Data.ZippyApiRoot + "api/destinations/list?user=" + Data.ZippyApiUser);

                var request = new RestRequest();
                request.Method = Method.GET;

                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", "Bearer " + Data.ZippyApiAuth);

                var response = client.Execute(request);
                // Empty or null content throws here or in the next line and is handled by the
                // catch.
                var converted = response.Content.ToString().Replace("\\", string.Empty).Trim();
                converted = converted.Substring(1, converted.Length - 1);

                Result = JsonConvert.DeserializeObject<ZippyAPIJsonDestinations>(converted);

                return Result.destinations;
            }
            catch (System.Exception ex)
            {
                return Result.destinations;
            }
        }

        /// <summary>
        /// Gets the json etiquetas.
        /// </summary>
        /// <param name="Log">The log.</param>
        /// <param name="guia">The guia.</param>
        /// <param name="Paquetess">The paquetess.</param>
        /// <returns>JsonPaquetes.</returns>
        public JsonPaquetes GetJsonEtiquetas(Acceso Log, string guia, string Paquetess)
        {
            string json;
            // A new JsonPaquetes is returned when the procedure yields no JSON text.
            JsonPaquetes Valido = new JsonPaquetes();
            // Passes company, office, guia and the package list to the stored procedure. Paquetess
            // is sent as one quoted text value.
            var strsql = "exec [dbo].[sp_coRepPaquetesEtiquetaJson] '" + EscapeSql(Log.CompaniaID) + "','" + EscapeSql(Log.OficinaID) + "','" + EscapeSql(guia) + "','" + EscapeSql(Paquetess) + "'";

            // Uses ExecSQLJson rather than ExecSqlDirect, and its last argument is the company
            // instead of the "01" used elsewhere.
            json = ExecSQLJson(Log.token, "V", strsql, Log.CompaniaID);
            if (!string.IsNullOrEmpty(json))
            {
                Valido = JsonPaquetes.FromJson(json);
            }

            return Valido;
        }

        /// <summary>
        /// Updates the container zippy.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="container_hash">The container hash.</param>
        /// <param name="location">The location.</param>
        /// <param name="origin">The origin.</param>
        /// <param name="destination">The destination.</param>
        /// <param name="reference">The reference.</param>
        /// <param name="type">The type.</param>
        /// <param name="restricted">The restricted.</param>
        /// <param name="MasterN">The master n.</param>
        public void UpdateContainerZippy(ZippyApiData Data, string container_hash, string location, string origin, string destination, string reference, string type, string restricted, string MasterN)
        {
            // Result is not filled or returned in this method.
            ZippyAPIJsonCointainerRoot Result = new ZippyAPIJsonCointainerRoot();
            try
            {

                var status = "1";
                // Sends every field in the query string, with status fixed at "1". Values are
                // appended as given, without URL encoding.
                var client = new RestClient(Data.ZippyApiRoot + "api/container/update?user=" + Data.ZippyApiUser + "&container_hash=" + container_hash + "&location_number=" + location + "&origin=" + origin +
                "&destination=" + destination + "&reference=" + reference + "&type=" + type + "&restricted=" + restricted + "&awb=" + MasterN + "&status=" + status);

                var request = new RestRequest();
                request.Method = Method.PATCH;

                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", "Bearer " + Data.ZippyApiAuth);

                // The response is trimmed but not otherwise used. A failed request or a non-2xx
                // status is written to the error log; the caller's save goes on.
                var response = client.Execute(request);
                if (!response.IsSuccessful)
                    MailSender.WriteErrorLog("Container update failed: " + response.StatusCode + " " + response.ErrorMessage);
                // Empty content throws in Substring, and the catch writes that exception to the
                // error log.
                var converted = response.Content.ToString().Replace("\\", string.Empty).Trim();
                converted = converted.Substring(1, converted.Length - 1);
            }
            catch (System.Exception ex)
            {
                MailSender.WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Creates the container zippy.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="location">The location.</param>
        /// <param name="origin">The origin.</param>
        /// <param name="destination">The destination.</param>
        /// <param name="reference">The reference.</param>
        /// <param name="type">The type.</param>
        /// <param name="restricted">The restricted.</param>
        /// <param name="MasterN">The master n.</param>
        /// <returns>ZippyAPIJsonContainer.</returns>
        public ZippyAPIJsonContainer CreateContainerZippy(ZippyApiData Data, string location, string origin, string destination, string reference, string type, string restricted, string MasterN)
        {
            // The Container of this new root object is what the catch returns when anything fails.
            ZippyAPIJsonCointainerRoot Result = new ZippyAPIJsonCointainerRoot();
            try
            {
                // POSTs with no body; location, origin, destination, reference, type, restricted
                // and awb all travel in the query string as given.
                var client = new RestClient(Data.ZippyApiRoot + "api/container/create?user=" + Data.ZippyApiUser + "&location_number=" + location + "&origin=" + origin +
                "&destination=" + destination + "&reference=" + reference + "&type=" + type + "&restricted=" + restricted + "&awb=" + MasterN);

                var request = new RestRequest();
                request.Method = Method.POST;

                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", "Bearer " + Data.ZippyApiAuth);

                // The reply is unwrapped as in Getlocations and deserialized into the root object,
                // whose Container is returned.
                var response = client.Execute(request);
                var converted = response.Content.ToString().Replace("\\", string.Empty).Trim();
                converted = converted.Substring(1, converted.Length - 1);


                Result = JsonConvert.DeserializeObject<ZippyAPIJsonCointainerRoot>(converted);

                return Result.Container;
            }
            catch
            {
                return Result.Container;
            }
        }

        /// <summary>
        /// Sets the container zippy.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="OrderHash">The order hash.</param>
        /// <param name="container_number">The container number.</param>
        public void SetContainerZippy(ZippyApiData Data, string OrderHash, int container_number)
        {
            try
            {
                // container_number is written with int.ToString, which has no digit grouping. A
                // failed request or a non-2xx status is written to the error log.
                var client = new RestClient(Data.ZippyApiRoot + "api/order/assign?user=" + Data.ZippyApiUser + "&order_hash=" + OrderHash + "&container_number=" + container_number.ToString());

                // The PATCH carries no body; order_hash and container_number in the URL are all
                // the server gets besides the user.
                var request = new RestRequest();
                request.Method = Method.PATCH;

                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", "Bearer " + Data.ZippyApiAuth);

                var response = client.Execute(request);
                if (!response.IsSuccessful)
                    MailSender.WriteErrorLog("Order assignment failed: " + response.StatusCode + " " + response.ErrorMessage);
            }
            catch (System.Exception ex)
            {
                MailSender.WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Gets the order zippy.
        /// </summary>
        /// <param name="Data">The data.</param>
        /// <param name="OrderN">The order n.</param>
        /// <returns>ZippyAPIJsonOrder.</returns>
        public ZippyAPIJsonOrder GetOrderZippy(ZippyApiData Data, string OrderN)
        {
            // The order of this new object is returned when the request or parsing fails.
            ZippyAPIJsonOR Result = new ZippyAPIJsonOR();
            try
            {
                // OrderN is sent as the order_hash value.
                var client = new RestClient(Data.ZippyApiRoot + "api/order/show?user=" + Data.ZippyApiUser + "&order_hash=" + OrderN);

                var request = new RestRequest();
                request.Method = Method.GET;

                request.AddHeader("Content-Type", "application/json");
                request.AddHeader("Authorization", "Bearer " + Data.ZippyApiAuth);

                var response = client.Execute(request);
                var converted = response.Content.ToString().Replace("\\", string.Empty).Trim();
                converted = converted.Substring(1, converted.Length - 1);

                Result = JsonConvert.DeserializeObject<ZippyAPIJsonOR>(converted);

                return Result.order;
            }
            catch (System.Exception ex)
            {
                return Result.order;
            }
        }

        /// <summary>
        /// Containers the hash.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="Numero">The numero.</param>
        /// <returns>System.String.</returns>
        public string ContainerHash(string CompaniaID, string Numero)
        {
            var Valido = string.Empty;

            // Reads the stored container_hash for a container Numero in the company, the same name
            // UpdateContainerZippy takes as a parameter. Returns empty when no row exists.
            string strsql = "select  container_hash  from CoContenedorZippy with(nolock)  where CompaniaID='" + EscapeSql(CompaniaID) + "' and Numero='" + EscapeSql(Numero) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Clientes the condicion.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="ParametroID">The parametro identifier.</param>
        /// <returns>System.String.</returns>
        public string ClienteCondicion(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            // isnull turns a NULL CondicionID into '0', while ClienteCondicionID reads the same
            // column but uses '' instead.
            string strsql = "Select isnull(CONDICIONid,'0') as ParametroValor  from clientes with(nolock) where CompaniaID='" + EscapeSql(CompaniaID) + "' and ClienteID='" + EscapeSql(ParametroID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// CompaniaID is not used. Hyphens are removed from the stored ClienteID but not from
        /// ParametroID, so a stored 'AB-123' matches 'AB123' but not 'AB-123'. All companies are
        /// searched, and the first matching row wins.
        /// </summary>
        public string ClienteCompania(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            string strsql = "Select CompaniaID  from clientes with(nolock) where  replacE(ClienteID,'-','')='" + EscapeSql(ParametroID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        public string ClienteMascarilla(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            // Reads the Mascarilla of a sequence from siSecuencias, whose company column is named
            // Compania; empty when no sequence matches.
            string strsql = "Select Mascarilla from siSecuencias where Compania='" + EscapeSql(CompaniaID) + "' and SecuenciaID='" + EscapeSql(ParametroID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }
        /// <summary>
        /// Clientes the camara.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="ParametroID">The parametro identifier.</param>
        /// <returns>System.String.</returns>
        public string ClienteCamara(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            // isnull makes a NULL Camara read as '0'; a missing client still gives empty.
            string strsql = "Select isnull(Camara,'0') as ParametroValor  from clientes with(nolock) where CompaniaID='" + EscapeSql(CompaniaID) + "' and ClienteID='" + EscapeSql(ParametroID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Clientes the etiquetas.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="ParametroID">The parametro identifier.</param>
        /// <returns>System.String.</returns>
        public string ClienteEtiquetas(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            // A NULL Etiqueta reads as '1', so only an explicit stored value differs from that
            // default; a missing client gives empty.
            string strsql = "Select isnull(Etiqueta,'1') as ParametroValor  from clientes with(nolock) where CompaniaID='" + EscapeSql(CompaniaID) + "' and ClienteID='" + EscapeSql(ParametroID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Clientes the condicion identifier.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="ParametroID">The parametro identifier.</param>
        /// <returns>System.String.</returns>
        public string ClienteCondicionID(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            // Same column as ClienteCondicion, but a NULL becomes '' instead of '0'.
            string strsql = "Select isnull(CondicionID,'') as ParametroValor  from clientes with(nolock) where CompaniaID='" + EscapeSql(CompaniaID) + "' and ClienteID='" + EscapeSql(ParametroID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Applications the cliente identifier.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="ParametroID">The parametro identifier.</param>
        /// <returns>System.String.</returns>
        public string AppClienteID(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            // CompaniaID is not used. Returns the comentario of the newest silogs row for the
            // token whose metodo is exactly 'Login       Session', including its run of spaces.
            // top 1 with order by fecha desc picks the latest login.
            string strsql = "select top 1  comentario From silogs with(nolock) where  metodo='Login       Session' and TokenID='" + EscapeSql(ParametroID) + "' order by fecha desc";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Clientes the RNC.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="ParametroID">The parametro identifier.</param>
        /// <returns>System.String.</returns>
        public string ClienteRNC(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            // Unlike the other client lookups, this query has no nolock hint. A NULL RNC reads as
            // ''.
            string strsql = "Select isnull(RNC,'') as ParametroValor  from clientes where CompaniaID='" + EscapeSql(CompaniaID) + "' and ClienteID='" + EscapeSql(ParametroID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Clientes the nombre.
        /// </summary>
        /// <param name="CompaniaID">The compania identifier.</param>
        /// <param name="ParametroID">The parametro identifier.</param>
        /// <returns>System.String.</returns>
        public string ClienteNombre(string CompaniaID, string ParametroID)
        {
            var Valido = string.Empty;

            // A NULL ClienteNombre reads as '', so an empty result can mean either a missing
            // client or a missing name.
            string strsql = "Select isnull(ClienteNombre,'') as ParametroValor  from clientes with(nolock) where CompaniaID='" + EscapeSql(CompaniaID) + "' and ClienteID='" + EscapeSql(ParametroID) + "'";
            ds = ExecSqlDirect(this.TokenID, "V", strsql, "01");
            if (GetRowData(ds)) Valido = ds.Tables[0].Rows[0][0].ToString();
            return Valido;
        }

        /// <summary>
        /// Gets all colors.
        /// </summary>
        /// <returns>System.Collections.Generic.List&lt;System.Drawing.Color&gt;.</returns>
        public List<Color> GetAllColors()
        {
            var colorList = new List<Color>();

            // Named colors are static Color properties, so GetValue takes null as its target.
            foreach (PropertyInfo property in typeof(Color).GetProperties())
            {
                // The type check skips properties such as R, G, B, A and Name, which are not of
                // type Color.
                if (property.PropertyType == typeof(Color))
                {
                    colorList.Add((Color)property.GetValue(null, null));
                }
            }

            return colorList;
        }

        /// <summary>
        /// Getfotoids the specified producto identifier.
        /// </summary>
        /// <param name="ProductoID">The producto identifier.</param>
        /// <returns>System.String.</returns>
        public string GETFOTOID(string ProductoID)
        {
            var Valido = string.Empty;
            string strsql = " SELECT[dbo].[f_FOTOID]('" + EscapeSql(ProductoID) + "')";
           
         
            // Checks the table and row counts directly instead of using GetRowData. No table or no
            // row gives empty, and a NULL function result also prints as empty text.
            ds = ExecSqlDirect(TokenID, "V", strsql, "01");
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                   Valido = ds.Tables[0].Rows[0][0].ToString();
                }
            }
            return Valido;
        }

        /// <summary>
        /// Getproductos the size identifier.
        /// </summary>
        /// <param name="ProductoID">The producto identifier.</param>
        /// <returns>System.String.</returns>
        public string GETProductoSizeID(string ProductoID)
        {
            var Valido = string.Empty;
            string strsql = " SELECT [dbo].[f_ProductoSizeID]('" + EscapeSql(ProductoID) + "')";


            // Same pattern as GETFOTOID but calls f_ProductoSizeID, and its result also lands in
            // the shared ds field.
            ds = ExecSqlDirect(TokenID, "V", strsql, "01");
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Valido = ds.Tables[0].Rows[0][0].ToString();
                }
            }
            return Valido;
        }
    }
}

/*
 * Supplies the lookups the screens call on Util, almost all as parameterized SQL sent through
 * Consulta, which passes the Acceso token or the TokenID field to ExecSqlDirect with "V" and "01".
 * Escalar takes the first cell of such a query and Primero the first row mapped onto a class;
 * DatatableToClass with Convertir does that mapping by matching property names to column names,
 * ClassToDataRow goes the other way, and GetDif lists changed properties. Helpers that add Cia(a)
 * read the company from the Acceso, while the static methods reach the same helpers through
 * a.Utilidades. Only coContenedoresLogs writes through ExecSqlDirect, and GuardarImage opens its
 * own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace sylaTro
{
    /// <summary>
    /// Lookups the screens call on Util that were not in the other Util files. Every value goes in
    /// as a parameter; the two GetGuiaDato forms take a T-SQL string expression built by their
    /// callers (with char(39) quotes) and run it as the WHERE of the waybill query.
    /// </summary>
    public partial class Util
    {
        #region --- DataTable <-> objects ---

        /// <summary>
        /// One T per row; each writable property takes the column of the same name (any case).
        /// DBNull leaves the default; a string property gets the value's text.
        /// </summary>
        public static List<T> DatatableToClass<T>(DataTable table) where T : class, new()
        {
            var lista = new List<T>();
            // A null table gives an empty list, and so does a table with no rows.
            if (table == null) return lista;
            // The property list is worked out once per table; properties with no column keep their
            // defaults. A value Convertir cannot convert throws, and the exception leaves the
            // method without a list.
            var props = typeof(T).GetProperties().Where(p => p.CanWrite && table.Columns.Contains(p.Name)).ToList();
            foreach (DataRow row in table.Rows)
            {
                T item = new T();
                foreach (PropertyInfo p in props)
                {
                    object v = row[p.Name];
                    // DBNull skips the property: a decimal? stays null and a plain decimal stays
                    // 0.
                    if (v == DBNull.Value) continue;
                    p.SetValue(item, Convertir(v, p.PropertyType), null);
                }
                lista.Add(item);
            }
            return lista;
        }

        /// <summary>
        /// Same mapping as DatatableToClass under another name.
        /// </summary>
        public static List<T> CreateListFromTable<T>(DataTable table) where T : class, new()
        {
            return DatatableToClass<T>(table);
        }

        /// <summary>Text of the waybill fields that differ between the row before and after the update.</summary>
        public static string GetDifCoguias(COGuia anterior, COGuia nuevo)
        {
            // Prefixes the changed-field text with the new waybill number; when nothing changed
            // the result is just "Guia " plus the number and ": ". A null nuevo throws.
            return "Guia " + nuevo.Guia + ": " + GetDif(anterior, nuevo);
        }

        /// <summary>Text of the package fields that differ between the row before and after the update.</summary>
        public static string GetDifCoguiasPaquetes(COGuiasPaquete anterior, COGuiasPaquete nuevo)
        {
            // Same as GetDifCoguias for one package, keyed by the new PaqueteNo.
            return "Paquete " + nuevo.PaqueteNo + ": " + GetDif(anterior, nuevo);
        }

        private static string GetDif<T>(T anterior, T nuevo)
        {
            // Compares every public property by its Convert.ToString text, so null and "" count as
            // equal while the decimals 1.50 and 1.5 count as different; each difference reads as
            // Name old -> new, joined with commas, e.g. Peso 1.50 -> 1.5.
            return string.Join(", ", typeof(T).GetProperties()
                .Where(p => Convert.ToString(p.GetValue(anterior, null)) != Convert.ToString(p.GetValue(nuevo, null)))
                .Select(p => p.Name + " " + p.GetValue(anterior, null) + " -> " + p.GetValue(nuevo, null)));
        }

        private static object Convertir(object v, Type destino)
        {
            // Checks run in order: unwrap Nullable, then text, then a value already of the target
            // type, then the bool and DateTimeOffset cases, and last Convert.ChangeType with the
            // invariant culture. An int 1 bound for bool? goes through ChangeType and gives true;
            // the string "0" gives false, and so does "yes".
            Type t = Nullable.GetUnderlyingType(destino) ?? destino;
            if (t == typeof(string)) return v.ToString();
            if (t.IsInstanceOfType(v)) return v;
            if (t == typeof(bool) && v is string s) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (t == typeof(DateTimeOffset)) return new DateTimeOffset(Convert.ToDateTime(v));
            // An empty string bound for a number makes ChangeType throw FormatException;
            // DatatableToClass skips DBNull before calling here.
            return Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds one row to the table holding the object's properties that have a column of the
        /// same name; null properties are stored as DBNull.
        /// </summary>
        public static void ClassToDataRow<T>(ref DataTable Table, T item) where T : class
        {
            // The new row stays detached until Rows.Add, so if a conversion throws the table is
            // left unchanged; columns with no matching readable property keep their column
            // default. The ref parameter is never reassigned.
            DataRow row = Table.NewRow();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                if (!p.CanRead || !Table.Columns.Contains(p.Name)) continue;
                object v = p.GetValue(item, null);
                DataColumn col = Table.Columns[p.Name];
                // String columns take the value's text; other columns go through Convertir, so a
                // string property "12" bound for an int column is stored as 12.
                row[col] = v == null ? DBNull.Value : col.DataType == typeof(string) ? v.ToString() : Convertir(v, col.DataType);
            }
            Table.Rows.Add(row);
        }

        #endregion

        #region --- helpers ---

        private DataSet Consulta(Acceso a, string sql, params SqlParameter[] parametros)
        {
            // Uses the Acceso's token, or the TokenID field when a or its token is null, and
            // always sends "V" and "01"; the parameters pass through unchanged.
            return ExecSqlDirect(a?.token ?? TokenID, "V", sql, "01", parametros);
        }

        private string Escalar(Acceso a, string sql, params SqlParameter[] parametros)
        {
            DataSet d = Consulta(a, sql, parametros);
            // Gives the first cell as text, or "" when GetRowData rejects the result; a DBNull
            // cell also gives "", so callers see a missing row and an empty value the same way.
            return GetRowData(d) ? d.Tables[0].Rows[0][0].ToString() : "";
        }

        private T Primero<T>(DataSet d) where T : class, new()
        {
            // Returns the first mapped row, or a new T with default fields when GetRowData rejects
            // the result, so callers can tell not found apart only by checking a key field.
            return GetRowData(d) ? DatatableToClass<T>(d.Tables[0])[0] : new T();
        }

        /// <summary>
        /// Reads a.CompaniaID, so every method that adds Cia(a) needs a non-null Acceso even though
        /// Consulta itself accepts null.
        /// </summary>
        private static SqlParameter Cia(Acceso a) { return ParametroSql("@CompaniaID", a.CompaniaID); }

        #endregion

        #region --- Company ---

        public string CompaniaNombre(string CompaniaID) => CampoCompania("CompaniaNombre", CompaniaID);
        public string CompaniaDireccion(string CompaniaID) => CampoCompania("Direccion", CompaniaID);
        public string CompaniaTelefono(string CompaniaID) => CampoCompania("Telefono", CompaniaID);
        public string CompaniaEmail(string CompaniaID) => CampoCompania("Email", CompaniaID);
        public string CompaniaWeb(string CompaniaID) => CampoCompania("Web", CompaniaID);

        private string CampoCompania(string columna, string CompaniaID)
        {
            // The column name is joined into the SQL text, so only the fixed names of the five
            // wrappers above go in; the query runs with a null Acceso, hence with the TokenID
            // field, and isnull turns a NULL column into "".
            return Escalar(null, "select isnull(" + columna + ",'') from compania with(nolock) where CompaniaID=@CompaniaID", ParametroSql("@CompaniaID", CompaniaID));
        }

        /// <summary>
        /// The two-letter prefix of supplier codes kept for the company ("" when unset).
        /// </summary>
        public static string GetCompaniaSuplidorPF(string CompaniaID, Acceso a)
        {
            // Static, so it runs through the Util held in a.Utilidades and uses that instance's
            // token fallback; the company comes from the argument, not from a.
            return a.Utilidades.Escalar(a, "select isnull(SuplidorPF,'') from compania with(nolock) where CompaniaID=@CompaniaID", ParametroSql("@CompaniaID", CompaniaID));
        }

        /// <summary>
        /// The Zippy API settings, from the company parameters of the same names.
        /// </summary>
        public ZippyApiData GetConfiZippy(Acceso a)
        {
            // Four ParametroValor lookups for a.CompaniaID, one per setting, each keyed by the
            // property's own name.
            return new ZippyApiData
            {
                ZippyApi = ParametroValor(a.CompaniaID, "ZippyApi"),
                ZippyApiRoot = ParametroValor(a.CompaniaID, "ZippyApiRoot"),
                ZippyApiAuth = ParametroValor(a.CompaniaID, "ZippyApiAuth"),
                ZippyApiUser = ParametroValor(a.CompaniaID, "ZippyApiUser")
            };
        }

        #endregion

        #region --- Offices ---

        /// <summary>
        /// True when the office restricts the customer search to its own route.
        /// </summary>
        public static bool GetOficinaFiltroC(string CompaniaID, string OficinaID, Acceso a)
        {
            string v = a.Utilidades.Escalar(a, "select isnull(FiltroC,0) from siOficinas with(nolock) where CompaniaID=@CompaniaID and OficinaID=@OficinaID",
                ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@OficinaID", OficinaID));
            // A bit column reads back as True or False and a numeric one as 1 or 0, so both forms
            // are accepted; a missing office gives "" and therefore false.
            return v == "1" || v.Equals("True", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The office's default sender (supplier) code.
        /// </summary>
        public static string GetOficinaSuplidor(string CompaniaID, string OficinaID, Acceso a)
        {
            // No row and a NULL SuplidorID both give "".
            return a.Utilidades.Escalar(a, "select isnull(SuplidorID,'') from siOficinas with(nolock) where CompaniaID=@CompaniaID and OficinaID=@OficinaID",
                ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@OficinaID", OficinaID));
        }

        #endregion

        #region --- Lists for the screens' combos ---

        /// <summary>
        /// GetCategoria, GetPais and GetPuertos filter by no company and so also work with a null
        /// Acceso; the other lists add Cia(a) and need one. Each returns the DataSet as
        /// ExecSqlDirect gives it.
        /// </summary>
        public DataSet GetCategoria(Acceso a) => Consulta(a, "select CategoriaID, CategoriaNombre from Categoria with(nolock) where Estatus='Activo' order by CategoriaNombre");
        public DataSet GetContenido(Acceso a) => Consulta(a, "select ContenidoID, Contenido from coContenidos with(nolock) where CompaniaID=@CompaniaID order by Contenido", Cia(a));
        public DataSet GetFletes(Acceso a) => Consulta(a, "select idServicio, ServicioNombre from coServicios with(nolock) where CompaniaID=@CompaniaID and Estatus='Activo' order by ServicioNombre", Cia(a));
        /// <summary>
        /// RutaID is renamed IdRuta, the name COGuia uses.
        /// </summary>
        public DataSet GetRutas(Acceso a) => Consulta(a, "select RutaID as IdRuta, RutaNombre from Rutas with(nolock) where CompaniaID=@CompaniaID order by RutaNombre", Cia(a));
        public DataSet GetRazones(Acceso a) => Consulta(a, "select IdRazon, RazonNombre from coRazones with(nolock) where CompaniaID=@CompaniaID and Estatus='Activo' order by RazonNombre", Cia(a));
        public DataSet GetAranceles(Acceso a) => Consulta(a, "select ArancelID, ArancelNombre from coAranceles with(nolock) where CompaniaID=@CompaniaID order by ArancelNombre", Cia(a));
        public DataSet GetPais(Acceso a) => Consulta(a, "select PaisID, PaisNombre from gePaises with(nolock) order by PaisNombre");
        /// <summary>
        /// Columns are renamed Codigo and Descripcion for the combo.
        /// </summary>
        public DataSet GetPuertos(Acceso a, string PaisID) => Consulta(a, "select PuertoID as Codigo, PuertoNombre as Descripcion from gePuertos with(nolock) where PaisID=@PaisID order by PuertoNombre", ParametroSql("@PaisID", PaisID));
        public DataSet getSuplidoreslist(Acceso a) => Consulta(a, "select SuplidorID, SuplidorNombre from Suplidores with(nolock) where CompaniaID=@CompaniaID order by SuplidorNombre", Cia(a));

        /// <summary>
        /// Package types of one kind (e.g. "P" for packaging).
        /// </summary>
        public DataSet GetTipoDePaquetes(Acceso a, string Tipo) => Consulta(a, "select IdTipoDePaquete, TipoDePaqueteNombre from coTipoDePaquetes with(nolock) where CompaniaID=@CompaniaID and Tipo=@Tipo order by TipoDePaqueteNombre", Cia(a), ParametroSql("@Tipo", Tipo));

        public DataSet GetPolicticas(Acceso a, string ObjetoID) => Consulta(a, "select PoliticaID, PoliticaNombre from SePoliticas with(nolock) where CompaniaID=@CompaniaID and ObjetoID=@ObjetoID", Cia(a), ParametroSql("@ObjetoID", ObjetoID));

        /// <summary>
        /// A row when the user holds the policy.
        /// </summary>
        public DataSet GetPolicticaIDUSUArio(Acceso a, string UsuarioID, string PoliticaID) => Consulta(a, "select PoliticaID, UsuarioID from SeUsuariosPoliticas with(nolock) where CompaniaID=@CompaniaID and UsuarioID=@UsuarioID and PoliticaID=@PoliticaID",
            Cia(a), ParametroSql("@UsuarioID", UsuarioID), ParametroSql("@PoliticaID", PoliticaID));

        /// <summary>
        /// FOB actions of a category ("" = all categories).
        /// </summary>
        public List<FOBAccion> GetFOBAccion(Acceso a, string CategoriaID)
        {
            // The @CategoriaID='' test switches the category filter off: "" returns every active
            // action of the company, C1 only those of category C1.
            DataSet d = Consulta(a, "select FOBAccionID, FOBAccionNombre, Valor, Desde, Hasta, CategoriaID, Estatus from coFOBAccion with(nolock) where CompaniaID=@CompaniaID and Estatus='Activo' and (@CategoriaID='' or CategoriaID=@CategoriaID)",
                Cia(a), ParametroSql("@CategoriaID", CategoriaID));
            return GetRowData(d) ? DatatableToClass<FOBAccion>(d.Tables[0]) : new List<FOBAccion>();
        }

        /// <summary>
        /// Sound files of a screen, one per action.
        /// </summary>
        public List<Sonidos> GetSonidos(Acceso a, string Objeto)
        {
            DataSet d = Consulta(a, "select ID, Nombre, CompaniaID, Objeto, Accion, Estatus from coSonidos with(nolock) where CompaniaID=@CompaniaID and Objeto=@Objeto and Estatus='Activo'",
                Cia(a), ParametroSql("@Objeto", Objeto));
            return GetRowData(d) ? DatatableToClass<Sonidos>(d.Tables[0]) : new List<Sonidos>();
        }

        #endregion

        #region --- Names ---

        /// <summary>
        /// Name of a package type of the Acceso's company, "" when no row matches.
        /// </summary>
        public string BultosNombre(string TipoID, Acceso a) => Escalar(a, "select TipoDePaqueteNombre from coTipoDePaquetes with(nolock) where CompaniaID=@CompaniaID and IdTipoDePaquete=@ID", Cia(a), ParametroSql("@ID", TipoID));

        /// <summary>
        /// Runs with a null Acceso, so the TokenID field supplies the token and the company comes
        /// only from the argument.
        /// </summary>
        public string ContenidoNombre(string CompaniaID, string ContenidoID) => Escalar(null, "select Contenido from coContenidos with(nolock) where CompaniaID=@CompaniaID and ContenidoID=@ContenidoID", ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@ContenidoID", ContenidoID));

        /// <summary>
        /// True when the package type is charged by its measures.
        /// </summary>
        public bool MedidasBultos(string TipoID, Acceso a)
        {
            // Same True or 1 reading as GetOficinaFiltroC; an unknown package type gives false.
            string v = Escalar(a, "select isnull(UsarMedidas,0) from coTipoDePaquetes with(nolock) where CompaniaID=@CompaniaID and IdTipoDePaquete=@ID", Cia(a), ParametroSql("@ID", TipoID));
            return v == "1" || v.Equals("True", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The supplier attached to a carrier ("" when none).
        /// </summary>
        public string GetSuplidorTransportista(Acceso a, string TransportistaID) => Escalar(a, "select isnull(SuplidorID,'') from Transportistas with(nolock) where CompaniaID=@CompaniaID and TransportistaID=@ID", Cia(a), ParametroSql("@ID", TransportistaID));

        /// <summary>
        /// Numeric codes padded with zeros to the given length, after the prefix: (6, "123", "Z")
        /// gives "Z000123". A code already as long stays as it is.
        /// </summary>
        public string GetValorCero(int Largo, string Codigo, string Prefijo)
        {
            // PadLeft never cuts, so longer codes pass whole: (3, "12345", "A") gives "A12345"; a
            // null code gives only zeros, (4, null, "") gives "0000", and a null prefix counts as
            // "".
            return (Prefijo ?? "") + (Codigo ?? "").PadLeft(Largo, '0');
        }

        #endregion

        #region --- Customers ---

        public Clientes GetClientesbyName(string Nombre, Acceso a, string CompaniaID = "")
        {
            // An empty CompaniaID falls back to the Acceso's company.
            if (string.IsNullOrEmpty(CompaniaID)) CompaniaID = a.CompaniaID;
            Clientes c = new Clientes();
            // Needs an exact name match among active customers; top 1 has no order by, so with
            // duplicate names the server decides which one comes back. A NULL Dependiente reads as
            // "0".
            DataSet d = Consulta(a, "select top 1 ClienteID, ClienteNombre, IdRuta, ProductoID, RNC, Email, Telefono, Direccion, CategoriaID, isnull(Dependiente,'0') as Dependiente from clientes with(nolock) where CompaniaID=@CompaniaID and ClienteNombre=@Nombre and Estatus='Activo'",
                ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@Nombre", Nombre));
            if (GetRowData(d))
            {
                DataRow r = d.Tables[0].Rows[0];
                c.Idcliente = r["ClienteID"].ToString();
                // The name is upper-cased; with no match every field keeps its Clientes default.
                c.ClienteNombre = r["ClienteNombre"].ToString().ToUpper();
                c.idruta = r["IdRuta"].ToString();
                c.idServicio = r["ProductoID"].ToString();
                c.Identificacion = r["RNC"].ToString();
                c.Email = r["Email"].ToString();
                c.Telefono = r["Telefono"].ToString();
                c.Direccion = r["Direccion"].ToString();
                c.Categoria = r["CategoriaID"].ToString();
                c.Dependiente = r["Dependiente"].ToString();
            }
            return c;
        }

        /// <summary>
        /// Packages, FOB and weight entered today for the customer.
        /// </summary>
        public AlertaDigitados Sp_GetDigitadosClientesDia(string ClienteID, Acceso a)
        {
            // Both filters are null, so every supplier and shipment counts.
            return Digitados(a, ClienteID, null, null);
        }

        /// <summary>
        /// As Sp_GetDigitadosClientesDia, limited to one supplier and one shipment.
        /// </summary>
        public AlertaDigitados Sp_GetDigitadosClientesDiaEC(string ClienteID, string SuplidorID, Acceso a, string EmbarqueID)
        {
            return Digitados(a, ClienteID, SuplidorID, EmbarqueID);
        }

        private AlertaDigitados Digitados(Acceso a, string ClienteID, string SuplidorID, string EmbarqueID)
        {
            // A null supplier or shipment is sent as DBNull, which makes its "@x is null" test
            // true and drops that filter. Today is the server's date from getdate(), compared with
            // the date part of AgregadoEn.
            DataSet d = Consulta(a, "select count(*) as Cantidad, isnull(sum(P.FOB),0) as FOB, isnull(sum(P.Peso),0) as Peso from coGuiasPaquetes P with(nolock) inner join coGuias G with(nolock) on G.CompaniaID=P.CompaniaID and G.OficinaID=P.OficinaID and G.TransaccionID=P.GuiaID"
                + " where P.CompaniaID=@CompaniaID and G.RecibeCodigo=@ClienteID and cast(P.AgregadoEn as date)=cast(getdate() as date)"
                + " and (@SuplidorID is null or G.EnviaCodigo=@SuplidorID) and (@EmbarqueID is null or P.EmbarqueSID=@EmbarqueID)",
                Cia(a), ParametroSql("@ClienteID", ClienteID), new SqlParameter("@SuplidorID", (object)SuplidorID ?? DBNull.Value), new SqlParameter("@EmbarqueID", (object)EmbarqueID ?? DBNull.Value));
            // The "0" defaults stay only when GetRowData rejects the result, since count and
            // isnull(sum) always give one row with values; the totals come back as text in the
            // current culture.
            AlertaDigitados r = new AlertaDigitados { Cantidad = "0", FOB = "0", Peso = "0" };
            if (GetRowData(d))
            {
                r.Cantidad = d.Tables[0].Rows[0]["Cantidad"].ToString();
                r.FOB = d.Tables[0].Rows[0]["FOB"].ToString();
                r.Peso = d.Tables[0].Rows[0]["Peso"].ToString();
            }
            return r;
        }

        #endregion

        #region --- Waybills and packages ---

        /// <summary>
        /// Gives one row per package, not per waybill: a waybill with three packages yields three
        /// rows, each with Paquetes = 3. The {0} slot takes "top 1 " or "", the text ends in "
        /// where " so a condition must follow, and any literal brace added here must be doubled
        /// because string.Format reads it. DatatableToClass fills guias by these aliases, so
        /// renaming one loses that field; Retener comes back as 'True'/'False' and PrePago as
        /// '1'/'0'.
        /// </summary>
        private const string SelectGuia = "select {0}G.TransaccionID as idguia, G.Guia as guia, G.CompaniaID as idcompania, G.RecibeCodigo as idcliente, G.RecibeNombre, G.EnviaCodigo as suplidorid, G.EnviaNombre as suplidorNombre,"
            + " G.IdRuta as idruta, G.ProductoID as idservicio, G.IdRazon as idrazon, G.Comentario as comentario, case when G.Retener=1 then 'True' else 'False' end as Retener, case when G.PrePago=1 then '1' else '0' end as PrePago,"
            + " G.CategoriaID as Categoria, C.CategoriaID as ClienteCategoria, (select count(*) from coGuiasPaquetes X with(nolock) where X.CompaniaID=G.CompaniaID and X.OficinaID=G.OficinaID and X.GuiaID=G.TransaccionID) as Paquetes,"
            + " P.Paquete as Paq, isnull(P.ContenedorID,'0') as ContenedorID, P.Peso as peso, P.Descripcion as Contenido, P.Volumen, P.Tracking, G.TransportistaID as Transportista, G.FOB as SeguroValorDeclardo,"
            + " (select max(K.Numero) from coContenedores K where K.CompaniaID=P.CompaniaID and K.TransaccionID=P.ContenedorID) as numeroec, (select max(D.AgregadoPor) from coContenedoresDetalles D where D.CompaniaID=P.CompaniaID and D.Paquete=P.Paquete) as ContenedorAgregadoPor"
            + " from coGuias G with(nolock) inner join coGuiasPaquetes P with(nolock) on P.CompaniaID=G.CompaniaID and P.OficinaID=G.OficinaID and P.GuiaID=G.TransaccionID"
            + " left join clientes C with(nolock) on C.CompaniaID=G.CompaniaID and C.ClienteID=G.RecibeCodigo where ";

        /// <summary>
        /// Runs the waybill query with the caller's filter, a T-SQL expression giving the WHERE
        /// text (e.g. 'G.CompaniaID=' + char(39) + '01' + char(39)): the server turns it into
        /// text first, then that text is the WHERE.
        /// </summary>
        private DataSet GuiasFiltro(Acceso a, string filtro, string top)
        {
            // Two round trips: the first evaluates the filter on the server and returns the WHERE
            // text, the second runs the waybill query with it. The filter 'G.Guia=' + char(39) +
            // 'A1' + char(39) comes back as G.Guia='A1' and is appended after where.
            string where = Escalar(a, "select " + filtro);
            return Consulta(a, string.Format(SelectGuia, top) + where);
        }

        /// <summary>
        /// top 1 with no order by, so when the filter matches several packages the server decides
        /// which row is mapped; no match gives an empty guias.
        /// </summary>
        public guias GetGuiaDato(Acceso a, string filtro) => Primero<guias>(GuiasFiltro(a, filtro, "top 1 "));

        public List<guias> GetGuiasDatos(Acceso a, string filtro)
        {
            // Every matching row, one per package, so a waybill appears once for each of its
            // packages.
            DataSet d = GuiasFiltro(a, filtro, "");
            return GetRowData(d) ? DatatableToClass<guias>(d.Tables[0]) : new List<guias>();
        }

        /// <summary>
        /// The waybill of a package number (or tracking) of the company.
        /// </summary>
        public guias GetGuiaDatoV2(Acceso a, string Paquete)
        {
            // The same parameter is tried as package number and as tracking; no caller filter
            // expression is used here.
            return Primero<guias>(Consulta(a, string.Format(SelectGuia, "top 1 ") + "G.CompaniaID=@CompaniaID and (P.Paquete=@Paquete or P.Tracking=@Paquete)", Cia(a), ParametroSql("@Paquete", Paquete)));
        }

        /// <summary>
        /// cast(Piezas as int) drops any fraction, so 2.7 pieces reads as 2; the text ends in "and
        /// " and needs a condition appended.
        /// </summary>
        private const string SelectPaquete = "select Comentario as comentario, TipoPaqueteID as envase, GuiaID as idguia, Tracking, P3, cast(Piezas as int) as Piezas, Descripcion as descripcion, Peso, Largo, Ancho, Alto, Volumen, FOB, TransaccionID as idguiaPaquetes, PaqueteNo as PaqueteNO, Paquete"
            + " from coGuiasPaquetes with(nolock) where CompaniaID=@CompaniaID and ";

        /// <summary>
        /// The packages of a waybill; Paquete ("" = all) keeps only one.
        /// </summary>
        public List<Paquetes> GetPaquetes(string idguia, Acceso a, string Paquete)
        {
            // @Paquete='' turns off the single-package filter.
            DataSet d = Consulta(a, SelectPaquete + "GuiaID=@GuiaID and (@Paquete='' or Paquete=@Paquete) order by PaqueteNo", Cia(a), ParametroSql("@GuiaID", idguia), ParametroSql("@Paquete", Paquete));
            return GetRowData(d) ? DatatableToClass<Paquetes>(d.Tables[0]) : new List<Paquetes>();
        }

        /// <summary>
        /// One package of a waybill by its own id (idguiaPaquetes: coGuiasPaquetes.TransaccionID).
        /// </summary>
        public Paquetes GetPaquete(string idguia, string idguiaPaquetes, Acceso a)
        {
            return Primero<Paquetes>(Consulta(a, SelectPaquete + "GuiaID=@GuiaID and TransaccionID=@TransaccionID", Cia(a), ParametroSql("@GuiaID", idguia), ParametroSql("@TransaccionID", idguiaPaquetes)));
        }

        public Paquetes GetPaquetebyPaquete(string Paquete, Acceso a)
        {
            // Only the company narrows the search, so if the same package number sits under
            // several waybills the server decides which row comes back.
            return Primero<Paquetes>(Consulta(a, SelectPaquete + "Paquete=@Paquete", Cia(a), ParametroSql("@Paquete", Paquete)));
        }

        /// <summary>
        /// Packages of the office not yet in a container (Paquete, Peso, Piezas); Servicio limits
        /// them to one service.
        /// </summary>
        public DataSet GetPaquetesPendientes(Acceso a, string Servicio = "")
        {
            // A package counts as pending when ContenedorID is NULL, '' or '0'; the office is
            // a.OficinaID, Servicio "" keeps every service, and Peso is returned as text.
            return Consulta(a, "select P.Paquete, cast(P.Peso as varchar(30)) as Peso, cast(P.Piezas as int) as Piezas from coGuiasPaquetes P with(nolock) inner join coGuias G with(nolock) on G.CompaniaID=P.CompaniaID and G.OficinaID=P.OficinaID and G.TransaccionID=P.GuiaID"
                + " where P.CompaniaID=@CompaniaID and P.OficinaID=@OficinaID and isnull(P.ContenedorID,'0') in ('0','') and (@Servicio='' or G.ProductoID=@Servicio) order by P.Paquete",
                Cia(a), ParametroSql("@OficinaID", a.OficinaID), ParametroSql("@Servicio", Servicio));
        }

        /// <summary>
        /// Packages the user entered today.
        /// </summary>
        public int GetPaquetesPorUsuario(string UsuarioID, Acceso a)
        {
            string v = Escalar(a, "select count(*) from coGuiasPaquetes with(nolock) where CompaniaID=@CompaniaID and AgregadoPor=@UsuarioID and cast(AgregadoEn as date)=cast(getdate() as date)", Cia(a), ParametroSql("@UsuarioID", UsuarioID));
            // count(*) always yields a number, so "" occurs only when GetRowData rejects the
            // result, and then 0 is returned.
            return v == "" ? 0 : int.Parse(v);
        }

        /// <summary>
        /// "1" when the package's waybill is prepaid and already invoiced, otherwise "0".
        /// </summary>
        public static string PrePagoFActurada(string Paquete, Acceso a)
        {
            // Both flags must be 1; a NULL in either gives '0', and an unknown package gives ""
            // from Escalar, turned into "0" below.
            string v = a.Utilidades.Escalar(a, "select case when G.PrePago=1 and G.Facturado=1 then '1' else '0' end from coGuiasPaquetes P with(nolock) inner join coGuias G with(nolock) on G.CompaniaID=P.CompaniaID and G.OficinaID=P.OficinaID and G.TransaccionID=P.GuiaID where P.CompaniaID=@CompaniaID and P.Paquete=@Paquete",
                Cia(a), ParametroSql("@Paquete", Paquete));
            return v == "" ? "0" : v;
        }

        /// <summary>
        /// True when the tracking carries an active instruction (a hold or a note for reception).
        /// </summary>
        public bool TrackingInstruccion(string Tracking, Acceso a)
        {
            // select top 1 1 returns "1" when a row exists and "" when none does; a NULL Realizado
            // counts as not done.
            return Escalar(a, "select top 1 1 from EmbarqueInstrucciones with(nolock) where CompaniaID=@CompaniaID and Tracking=@Tracking and isnull(Realizado,'0')<>'1' and Estatus='Activo'", Cia(a), ParametroSql("@Tracking", Tracking)) == "1";
        }

        #endregion

        #region --- Containers ---

        /// <summary>
        /// Shared FROM and WHERE for the container queries; ContenedorPaquetePeso inserts a join by
        /// replacing " where ", so this text must keep exactly one " where ".
        /// </summary>
        private const string DetalleContenedor = " from coContenedoresDetalles D with(nolock) inner join coContenedores C with(nolock) on C.CompaniaID=D.CompaniaID and C.OficinaID=D.OficinaID and C.TransaccionID=D.TransaccionID where C.CompaniaID=@CompaniaID and C.Numero=@Numero";

        /// <summary>
        /// Count of detail rows, as text; the company comes from the argument while the token comes
        /// from a.
        /// </summary>
        public string ContenedorPaquetecant(string CompaniaID, string Numero, Acceso a) => Escalar(a, "select count(*)" + DetalleContenedor, ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@Numero", Numero));

        /// <summary>
        /// Total weight of the container's packages, from their waybill package rows.
        /// </summary>
        public string ContenedorPaquetePeso(string CompaniaID, string Numero, Acceso a) => Escalar(a, "select cast(isnull(sum(P.Peso),0) as varchar(30))"
            + DetalleContenedor.Replace(" where ", " inner join coGuiasPaquetes P with(nolock) on P.CompaniaID=D.CompaniaID and P.Paquete=D.Paquete where "), ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@Numero", Numero));

        /// <summary>
        /// Records that this PC took the package out of a container.
        /// </summary>
        public void coContenedoresLogs(string CompaniaID, string Paquete, Acceso a)
        {
            // Written with "A" and a.token itself, with no fallback to the TokenID field; the
            // action is always 'Eliminado', the PC is Environment.MachineName, office and user
            // come from a, and the reply is discarded.
            ExecSqlDirect(a.token, "A", "insert into coContenedoresLogs (CompaniaID, OficinaID, Paquete, Accion, PCName, UsuarioID, Fecha) values (@CompaniaID, @OficinaID, @Paquete, 'Eliminado', @PCName, @UsuarioID, getdate())", "01",
                new[] { ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@OficinaID", a.OficinaID), ParametroSql("@Paquete", Paquete), ParametroSql("@PCName", Environment.MachineName), ParametroSql("@UsuarioID", a.usuarioID) });
        }

        #endregion

        #region --- Records from partner systems ---

        /// <summary>
        /// Matches on IdCompania, and with several pre-alerts for one tracking the newest by
        /// AgregadoEn wins; select * fills every property DatatableToClass finds a column for.
        /// </summary>
        public PreAlerta getPreAlerta(string Tracking, Acceso a) => Primero<PreAlerta>(Consulta(a, "select top 1 * from coPreAlertas with(nolock) where IdCompania=@CompaniaID and Tracking=@Tracking order by AgregadoEn desc", Cia(a), ParametroSql("@Tracking", Tracking)));

        /// <summary>
        /// No company filter: rows are matched on BLT_RASTREO alone, with no order, so which
        /// duplicate returns is up to the server.
        /// </summary>
        public Avatares getAvatares(string Tracking, Acceso a) => Primero<Avatares>(Consulta(a, "select top 1 * from Avatares with(nolock) where BLT_RASTREO=@Tracking", ParametroSql("@Tracking", Tracking)));

        /// <summary>
        /// Company and tracking only, with no order by, so a repeated tracking returns whichever
        /// row the server gives first.
        /// </summary>
        public TrackingApilis GetTrackingApilis(string Tracking, Acceso a) => Primero<TrackingApilis>(Consulta(a, "select top 1 * from TrackingApilis with(nolock) where IdCompania=@CompaniaID and Tracking=@Tracking", Cia(a), ParametroSql("@Tracking", Tracking)));

        /// <summary>
        /// The latest camera reading holding the tracking in any of its barcodes.
        /// </summary>
        public DatamanProcesados getDatamanProcesados(string Tracking, Acceso a) => Primero<DatamanProcesados>(Consulta(a, "select top 1 * from DatamanProcesados with(nolock) where @Tracking in (Barcode, Barcode1, Barcode2, Barcode3) order by Fecha desc", ParametroSql("@Tracking", Tracking)));

        #endregion

        #region --- Mail ---

        /// <summary>
        /// The customer's address of the waybill's receiver.
        /// </summary>
        public string MailPara(Acceso a, string CompaniaID, string Guia)
        {
            // top 1 with no order; no waybill, no customer and a NULL Email all give "".
            return Escalar(a, "select top 1 isnull(C.Email,'') from coGuias G with(nolock) inner join clientes C with(nolock) on C.CompaniaID=G.CompaniaID and C.ClienteID=G.RecibeCodigo where G.CompaniaID=@CompaniaID and G.Guia=@Guia",
                ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@Guia", Guia));
        }

        /// <summary>
        /// The company's template body with [Guia], [Cliente], [Nombre] and [Comando] replaced by
        /// the waybill's values ("" when there is no template).
        /// </summary>
        public string MasivoSmtpCuerpo(Acceso a, string CompaniaID, string MailTemplateID, string Guia, string Comando)
        {
            // A missing template and an empty or NULL body all return "" before the waybill is
            // read.
            string cuerpo = Escalar(a, "select cuerpo from MailTemplate with(nolock) where CompaniaID=@CompaniaID and MailTemplateID=@MailTemplateID",
                ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@MailTemplateID", MailTemplateID));
            if (cuerpo == "") return "";
            DataSet d = Consulta(a, "select top 1 RecibeCodigo, RecibeNombre from coGuias with(nolock) where CompaniaID=@CompaniaID and Guia=@Guia", ParametroSql("@CompaniaID", CompaniaID), ParametroSql("@Guia", Guia));
            DataRow guia = GetRowData(d) ? d.Tables[0].Rows[0] : null;
            // A waybill not found leaves guia null, so [Cliente] and [Nombre] become ""; Replace
            // swaps every occurrence, e.g. "Hola [Nombre], guia [Guia]" with receiver R and Guia
            // G1 gives "Hola R, guia G1".
            return cuerpo.Replace("[Guia]", Guia).Replace("[Cliente]", guia?[0].ToString() ?? "").Replace("[Nombre]", guia?[1].ToString() ?? "").Replace("[Comando]", Comando);
        }

        #endregion

        #region --- Attachments and messages ---

        /// <summary>
        /// Stores the attachment in Adjuntos of the attachments database (connection string
        /// Conexion, the main database when empty). Returns "" or the error text.
        /// </summary>
        public string GuardarImage(string CompaniaID, tbAdjuntos Adjunto, string UsuarioID, string Conexion)
        {
            try
            {
                // Opens its own SqlConnection rather than going through ExecSqlDirect; with no
                // Conexion it uses the ConnNET app setting passed through Util.DescriptarDirecto.
                string conn = string.IsNullOrEmpty(Conexion) ? Util.DescriptarDirecto(null, System.Configuration.ConfigurationManager.AppSettings["ConnNET"]) : Conexion;
                using (SqlConnection c = new SqlConnection(conn))
                using (SqlCommand cmd = new SqlCommand("insert into Adjuntos (ClienteID, CompaniaID, url, FileExt, Descripcion, ObjetoID, FechaISO, Fecha) values (@ClienteID, @CompaniaID, @url, @FileExt, @Descripcion, @ObjetoID, @FechaISO, getdate())", c))
                {
                    cmd.Parameters.Add(ParametroSql("@ClienteID", Adjunto.ClienteID));
                    cmd.Parameters.Add(ParametroSql("@CompaniaID", CompaniaID));
                    // Size -1 declares varbinary(max), so the file bytes are sent whole; a null
                    // url is stored as NULL.
                    cmd.Parameters.Add("@url", SqlDbType.VarBinary, -1).Value = (object)Adjunto.url ?? DBNull.Value;
                    cmd.Parameters.Add(ParametroSql("@FileExt", Adjunto.FileExt));
                    cmd.Parameters.Add(ParametroSql("@Descripcion", Adjunto.Descripcion));
                    cmd.Parameters.Add(ParametroSql("@ObjetoID", Adjunto.ObjetoID));
                    // A missing FechaISO gets the current local time in the sortable "s" format,
                    // yyyy-MM-ddTHH:mm:ss.
                    cmd.Parameters.Add(ParametroSql("@FechaISO", string.IsNullOrEmpty(Adjunto.FechaISO) ? DateTime.Now.ToString("s") : Adjunto.FechaISO));
                    c.Open();
                    cmd.ExecuteNonQuery();
                }
                // The using blocks close the connection on both paths; "" means success, and any
                // exception, from reading the setting to the insert, comes back as its message.
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public void MostrarAlerta(string Titulo, string Mensaje)
        {
            // Modal warning with an OK button; it blocks the calling screen until closed.
            MessageBox.Show(Mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public bool MostrarAlertaConfirmar(string Titulo, string Mensaje)
        {
            // True only when Yes is pressed; No gives false.
            return MessageBox.Show(Mensaje, Titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        #endregion
    }
}

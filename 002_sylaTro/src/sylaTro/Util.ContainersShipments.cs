/*
 * Part of the Util class that turns lists of row objects into SQL INSERT and UPDATE text and reads
 * containers, boxes, shipments, offices and clients into model objects. The two builders first
 * copy the objects into the given DataTable with ClassToDataRow, then walk its rows and columns by
 * reflection to produce quoted value lists. Each reader builds a SQL string from the Acceso fields
 * and SqlTexto-escaped arguments, runs it with ExecSqlDirect using the session token, and maps the
 * first row or all rows with DatatableToClass. Most single-object readers return a blank instance
 * when GetRowData rejects the result, so callers get an empty object instead of null.
 * GetCajaClienteID and GetEmbarqueMaster store their result in the class's ds member, and the
 * static connestring holds the last value Descriptar produced.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;


namespace sylaTro
{

    public partial class Util
    {
        /// <summary>
        /// Returns one multi-row INSERT statement for Tabla, or an empty string if T has no
        /// properties or any step throws. Table is the schema to fill: its column order sets both
        /// the column list and the order of each row's values. Any property named TransaccionID or
        /// Numero, matched without regard to case, takes TD or numero instead of the object's own
        /// value. Example: columns Numero,Peso with two objects and numero "N1" give Insert Into
        /// Tabla(Numero,Peso) Values ('N1','2'),('N1','3').
        /// </summary>
        public string ClassToInsert<T>(List<T> Tables, string Tabla, string TD, string numero, DataTable Table)
           where T : class, new()
        {
            // The objects are appended to Table first, so any rows Table already holds are also
            // turned into values below.
            foreach (T t in Tables)
                ClassToDataRow(ref Table, t);

            string lsSQL = string.Empty;
            string DataTableownProperties = string.Empty;
            string columnValues = string.Empty;

            Type classType = typeof(T);
            object columnValue = null;
            IList<PropertyInfo> propertyInfos = classType.GetProperties();
            if (propertyInfos.Count == 0)
                return string.Empty;

            // Column names are read once and reused both for the column list and for the
            // property-to-column checks inside the loops.
            List<string> allTableColumns = (from DataColumn column in Table.Columns select column.ColumnName).ToList();
            // Builds the comma-joined column list, e.g. columns A, B, C become "A,B,C"; an empty
            // table gives an empty list.
            foreach (var column in allTableColumns)
            {
                if (DataTableownProperties == string.Empty)
                {
                    DataTableownProperties = column;
                }
                else
                {
                    DataTableownProperties = DataTableownProperties + "," + column;
                }
            }

            var ts = new List<T>();
            string rowsValues = string.Empty;

            try
            {
                // One VALUES tuple per DataRow; columnValues collects that row's quoted values and
                // is cleared after the tuple is emitted.
                foreach (DataRow Row in Table.Rows)
                {
                    T item = new T();
                    var DataTablePropertyArray = DataTableownProperties.Split(',');

                    // The outer loop walks columns in table order and the inner loop searches for
                    // the property with that name, so values are appended in column order, not in
                    // property declaration order.
                    foreach (var tablecolumn in DataTablePropertyArray)
                    {
                        foreach (PropertyInfo property in propertyInfos)
                        {
                            // Read-only properties are skipped because SetValue would throw on
                            // them.
                            if (property == null || !property.CanWrite)
                                continue;

                            // Properties with no column of the same name, ignoring case, are
                            // skipped before the row indexer is used, so Row[property.Name] is
                            // only read for existing columns.
                            if (!allTableColumns.Any(x => x.ToString().ToUpper() == property.Name.ToUpper()))
                                continue;

                            if (Row[property.Name] != DBNull.Value)
                            {
                                if (property.Name.ToUpper() == "TransaccionID".ToUpper())
                                {
                                    columnValue = TD;
                                }
                                else if (property.Name.ToUpper() == "Numero".ToUpper())
                                {
                                    columnValue = numero;
                                }
                                else
                                {
                                    // ChangeType converts the cell to the property's type; a
                                    // failed conversion throws and lands in the catch below, so
                                    // one bad cell empties the whole statement.
                                    columnValue = Convert.ChangeType(Row[property.Name], property.PropertyType);
                                }

                                property.SetValue(item, columnValue, null);
                                // Properties scanned before the matching one are also set on the
                                // item but add no value; only the property whose name equals the
                                // current column appends one and then breaks to the next column.
                                if (property.Name.ToUpper() == tablecolumn.ToUpper())
                                {
                                    if (columnValues == string.Empty)
                                    {
                                        // SqlTexto is applied to the value text and the result is
                                        // wrapped in single quotes, so numbers are also sent as
                                        // quoted strings.
                                        columnValues = "'" + SqlTexto(columnValue.ToString()) + "'";
                                    }
                                    else
                                    {
                                        columnValues = columnValues + ",'" + SqlTexto(columnValue.ToString()) + "'";
                                    }
                                    break;
                                }
                            }
                            else
                            {
                                // A null cell is written as an empty quoted string '' in the
                                // VALUES list; only string properties receive the empty value on
                                // the item.
                                columnValue = "";
                                if (property.PropertyType == typeof(string))
                                    property.SetValue(item, columnValue, null);
                                if (property.Name.ToUpper() == tablecolumn.ToUpper())
                                {
                                    if (columnValues == string.Empty)
                                    {
                                        columnValues = "'" + SqlTexto(columnValue.ToString()) + "'";
                                    }
                                    else
                                    {
                                        columnValues = columnValues + ",'" + SqlTexto(columnValue.ToString()) + "'";
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    ts.Add(item);
                    // Wraps the row's values in parentheses and joins tuples with commas, e.g.
                    // ('1','a') then ('2','b') gives ('1','a'),('2','b').
                    rowsValues = (rowsValues == string.Empty ? "" : rowsValues + ",") + "(" + columnValues + ")";
                    columnValues = string.Empty;
                }


                // Two spaces follow Into; the statement has no trailing semicolon.
                lsSQL = "Insert Into  " + Tabla + "(" + DataTableownProperties + ") Values " + rowsValues;
                return lsSQL;
            }
            catch (Exception ex)
            {
                // The callers skip an empty statement; the error goes to the error log.
                MailSender.WriteErrorLog(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds an UPDATE for Tabla whose SET list comes from the DataTable after the objects are
        /// appended, filtered by TransaccionID = TD and, when numero is not empty, Numero = numero.
        /// Unlike ClassToInsert, property names are compared with case, so a property named numero
        /// would not be replaced. Example: one row with columns Numero, Peso, numero "N1" and TD
        /// "7" gives update Tabla set  Numero='N1',Peso='2' where CompaniaID='[CompaniaID]' and
        /// TransaccionID='7' and Numero='N1'. Returns an empty string on any exception or when T
        /// has no properties.
        /// </summary>
        public string ClassToUpdate<T>(List<T> Tables, string Tabla, string TD, string numero, DataTable Table)
          where T : class, new()
        {
            foreach (T t in Tables)
                ClassToDataRow(ref Table, t);

            string lsSQL = string.Empty;
            string DataTableownProperties = string.Empty;
            string columnValues = string.Empty;

            Type classType = typeof(T);
            object columnValue = null;
            IList<PropertyInfo> propertyInfos = classType.GetProperties();
            if (propertyInfos.Count == 0)
                return string.Empty;


            // Column names feed both the case-sensitive match against tablecolumn and the
            // case-insensitive existence check below.
            List<string> allTableColumns = (from DataColumn column in Table.Columns select column.ColumnName).ToList();
            foreach (var column in allTableColumns)
            {
                if (DataTableownProperties == string.Empty)
                {
                    DataTableownProperties = column;
                }
                else
                {
                    DataTableownProperties = DataTableownProperties + "," + column;
                }
            }

            var ts = new List<T>();
            try
            {
                foreach (DataRow _Row in Table.Rows)
                {
                    T item = new T();
                    var DataTablePropertyArray = DataTableownProperties.Split(',');

                    // Columns are walked in table order, so SET pairs follow column order; a match
                    // must have exactly the column's spelling.
                    foreach (var tablecolumn in DataTablePropertyArray)
                    {

                        foreach (PropertyInfo property in propertyInfos)
                        {
                            if (property == null || !property.CanWrite)
                                continue;

                            if (!allTableColumns.Any(x => x.ToString().ToUpper() == property.Name.ToUpper()))
                                continue;

                            // There is no branch for null cells here, so columns that are DBNull
                            // are left out of the SET list and keep their stored value.
                            if (_Row[property.Name] != DBNull.Value)
                            {
                                // TransaccionID and GuiaID both take TD, and Numero takes numero,
                                // so those key columns are set to the same values used in the
                                // WHERE clause.
                                if (property.Name == "TransaccionID")
                                {
                                    columnValue = TD;
                                }
                                else if (property.Name == "GuiaID")
                                {
                                    columnValue = TD;
                                }
                                else if (property.Name == "Numero")
                                {
                                    columnValue = numero;
                                }
                                else
                                {
                                    columnValue = Convert.ChangeType(_Row[property.Name], property.PropertyType);
                                }
                                property.SetValue(item, columnValue, null);
                                if (property.Name == tablecolumn)
                                {
                                    if (columnValues == string.Empty)
                                    {
                                        // Each pair is Name='value' with the value passed through
                                        // SqlTexto.
                                        columnValues = property.Name + "='" + SqlTexto(columnValue.ToString()) + "'";
                                    }
                                    else
                                    {
                                        columnValues = columnValues + "," + property.Name + "='" + SqlTexto(columnValue.ToString()) + "'";
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    ts.Add(item);
                }

                var where = "";
                // An empty numero drops the Numero condition, so every row with the given
                // TransaccionID in the company is updated.
                if (numero != "")
                { where = "and Numero='" + SqlTexto(numero) + "'"; }

                // The company condition is the literal text [CompaniaID], not a value taken from
                // the arguments; TD is escaped with SqlTexto.
                lsSQL = "update " + Tabla + " set  " + columnValues + " where CompaniaID='[CompaniaID]' and TransaccionID='" + SqlTexto(TD) + "' " + where;

                return lsSQL;
            }
            catch (Exception ex)
            {
                MailSender.WriteErrorLog(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads one box from wrCajas by company and TransaccionID and maps the first row. An empty
        /// Master column is added so the mapped object's Master field is blank. The first row is
        /// taken without a GetRowData check.
        /// </summary>
        public ContenedoresD GetCaja(Acceso a, string TransaccionID)
        {
            ContenedoresD Doc = new ContenedoresD();
            DataSet ds = new DataSet();
            string sql = "select *,'' as Master from wrCajas where CompaniaID='" + a.CompaniaID + "' and TransaccionID='" + SqlTexto(TransaccionID) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            Doc = new ContenedoresD();
            Doc = DatatableToClass<ContenedoresD>(ds.Tables[0])[0];
            return Doc;
        }
        /// <summary>
        /// Returns the ClienteID of the box, or an empty string when GetRowData rejects the result.
        /// </summary>
        public string GetCajaClienteID(Acceso a, string TransaccionID)
        {
            string Doc = "";
            string sql = "select ClienteID from wrCajas where CompaniaID='" + a.CompaniaID + "' and TransaccionID='" + SqlTexto(TransaccionID) + "' ";
            // The result is stored in the class's ds member, not a local variable, so it stays on
            // the Util instance after the call.
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            if (GetRowData(ds))
            {
                Doc = ds.Tables[0].Rows[0][0].ToString();
            }
            return Doc;
        }
        /// <summary>
        /// Asks the f_coembarqueNumero function for the shipment number of TransaccionID in the
        /// caller's company and office; returns an empty string when no row comes back.
        /// </summary>
        public string GetEmbarqueMaster(Acceso a, string TransaccionID)
        {
            string Doc = "";
            string sql = "select dbo.f_coembarqueNumero('" + a.CompaniaID + "','" + a.OficinaID + "','" + SqlTexto(TransaccionID) + "') as Master";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            if (GetRowData(ds))
            {
                Doc = ds.Tables[0].Rows[0][0].ToString();
            }
            return Doc;
        }


        /// <summary>
        /// Looks up a container by its Numero instead of its TransaccionID, with Master computed by
        /// f_coembarqueNumero from the container's own shipment office and transaction columns. A
        /// blank ContenedoresD is returned when no row is found.
        /// </summary>
        public ContenedoresD GetValijabyNumero(Acceso a, string TransaccionID)
        {
            ContenedoresD Doc = new ContenedoresD();
            DataSet ds = new DataSet();
            string sql = "select *,dbo.f_coembarqueNumero(CompaniaID,OficinaESID,TransaccionESID) as Master from cocontenedores with(nolock) where CompaniaID='" + a.CompaniaID + "' and Numero='" + SqlTexto(TransaccionID) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            Doc = new ContenedoresD();
            if (GetRowData(ds))
            {
                Doc = DatatableToClass<ContenedoresD>(ds.Tables[0])[0];
            }
            return Doc;
        }

        /// <summary>
        /// Same lookup as GetValijabyNumero but keyed by TransaccionID and without the nolock hint.
        /// </summary>
        public ContenedoresD GetValija(Acceso a, string TransaccionID)
        {
            ContenedoresD Doc = new ContenedoresD();
            DataSet ds = new DataSet();
            string sql = "select *,dbo.f_coembarqueNumero(CompaniaID,OficinaESID,TransaccionESID) as Master from cocontenedores where CompaniaID='" + a.CompaniaID + "' and TransaccionID='" + SqlTexto(TransaccionID) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            Doc = new ContenedoresD();
            if (GetRowData(ds))
            {
                Doc = DatatableToClass<ContenedoresD>(ds.Tables[0])[0];
            }
            return Doc;
        }

        /// <summary>
        /// Reads from wrCajas with the same Master expression used for containers and maps the
        /// first row without checking GetRowData first.
        /// </summary>
        public ContenedoresD GetCajas(Acceso a, string TransaccionID)
        {
            ContenedoresD Doc = new ContenedoresD();
            DataSet ds = new DataSet();
            string sql = "select *,dbo.f_coembarqueNumero(CompaniaID,OficinaESID,TransaccionESID) as Master from wrCajas where CompaniaID='" + a.CompaniaID + "' and TransaccionID='" + SqlTexto(TransaccionID) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            Doc = new ContenedoresD();
            Doc = DatatableToClass<ContenedoresD>(ds.Tables[0])[0];
            return Doc;
        }

        /// <summary>
        /// Finds a container by its Sello1 value, searching the caller's company and, when
        /// different, the alternate company returned by GetCompaniaAlterna. An empty Numero skips
        /// the query and returns a blank ContenedoresD. Peso and Cantidad are computed per
        /// container by f_ContenedorPaquetePeso and f_ContenedorPaqueteCant rather than read from
        /// stored columns.
        /// </summary>
        public ContenedoresD GetValijaPorSello(Acceso a, string Numero)
        {
            string CompaniaAlternaID = GetCompaniaAlterna(a, a.CompaniaID, a.token);
            ContenedoresD Doc = new ContenedoresD();

            // The alternate company is looked up before this check, so that call runs even when
            // Numero is empty.
            if (Numero != "")
            {
                DataSet ds = new DataSet();

                // Filtro para permitir tanto consultas directas como con CompaniaAlternaID
                string filtroCompania = CompaniaAlternaID == a.CompaniaID
                    ? $"c.CompaniaID = '{a.CompaniaID}'"
                    : $"c.CompaniaID IN ('{CompaniaAlternaID}', '{a.CompaniaID}')";

                // Consulta principal
                string sql = $@"
    SELECT
        c.CompaniaID,
        c.OficinaID,
        c.TransaccionID,
        Numero,
        DestinoID,
        dbo.f_ContenedorPaquetePeso(c.CompaniaID, Numero) AS Peso,
        Tipo,
        Sello1,
        Sello2,
        dbo.f_ContenedorPaqueteCant(c.CompaniaID, Numero) AS Cantidad,
        TransaccionESID,
        OficinaESID,
        TransaccionEEID,
        OficinaEEID,
        TransaccionTSID,
        OficinaTSID,
        TransaccionTEID,
        OficinaTEID,
        FECHA_DOCUMENTO,
        Ancho,
        Alto,
        Largo,
        CategoriaID,
        Referencia,
        DGA_IdCategoria,
        c.AgregadoEn
    FROM coContenedores c WITH (NOLOCK)
    WHERE {filtroCompania}
      AND Sello1 = '{SqlTexto(Numero)}'";

                ds = ExecSqlDirect(a.token, "V", sql, "01");

                Doc = new ContenedoresD();
                if (GetRowData(ds))
                {
                    Doc = DatatableToClass<ContenedoresD>(ds.Tables[0])[0];
                }
            }
            return Doc;
        }

        /// <summary>
        /// Reads a PMC row shaped like a container so DatatableToClass can map it into
        /// ContenedoresD. Columns that PMC does not supply are filled with constants: Peso and
        /// Cantidad 1, numeric ids and sizes 0, text fields empty. FECHA_DOCUMENTO comes from
        /// AgregadoEn. Both the caller's company and the alternate company are searched.
        /// </summary>
        public ContenedoresD GetValijaPMC(Acceso a, string Numero)
        {
            string CompaniaAlternaID = GetCompaniaAlterna(a, a.CompaniaID, a.token);

            ContenedoresD Doc = new ContenedoresD();
            DataSet ds = new DataSet();
            string sql = " select  CompaniaID, OficinaID, TransaccionID, Numero, '' as DestinoID, 1 as Peso, Tipo, '' as Sello1, '' as Sello2, 1 as Cantidad, TransaccionESID, OficinaESID, 0 as TransaccionEEID, '' as OficinaEEID, 0 asTransaccionTSID, '' as OficinaTSID, 0 as TransaccionTEID, '' as OficinaTEID, agregadoen as FECHA_DOCUMENTO, 0 as Ancho, 0 as Alto, 0 as Largo, '' as CategoriaID, '' as referencia, agregadoen asFechadocumento, '' as DGA_IdCategoria, AgregadoEn  from PMC with(nolock) where CompaniaID in('" + CompaniaAlternaID + "','" + a.CompaniaID + "') and Numero='" + SqlTexto(Numero) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            Doc = new ContenedoresD();
            if (GetRowData(ds))
            {
                Doc = DatatableToClass<ContenedoresD>(ds.Tables[0])[0];
            }
            return Doc;
        }

        /// <summary>
        /// Encodes the text as UTF-8 bytes and then as Base64, e.g. "ab" becomes "YWI=". A null
        /// argument makes GetBytes throw.
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Loads a container by Numero from either the caller's company or the alternate company
        /// and maps the first row found; gives a blank object when none matches.
        /// </summary>
        public ContenedoresD GetValijaPorNumero(Acceso a, string Numero)
        {
            string CompaniaAlternaID = GetCompaniaAlterna(a, a.CompaniaID, a.token);

            ContenedoresD Doc = new ContenedoresD();
            DataSet ds = new DataSet();
            string sql = "select * from cocontenedores with(nolock) where CompaniaID in('" + CompaniaAlternaID + "','" + a.CompaniaID + "') and Numero='" + SqlTexto(Numero) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            Doc = new ContenedoresD();
            if (GetRowData(ds))
            {
                Doc = DatatableToClass<ContenedoresD>(ds.Tables[0])[0];
            }
            return Doc;
        }
        /// <summary>
        /// Returns "1" when PMCDetalle holds any row with this Numero for either company, otherwise
        /// "0", because the query selects the constant 1.
        /// </summary>
        public string PMCValija(Acceso a, string Numero)
        {
            string Doc = "0";
            string CompaniaAlternaID = GetCompaniaAlterna(a, a.CompaniaID, a.token);

            DataSet ds = new DataSet();
            string sql = "select 1 from PMCDetalle with(nolock) where CompaniaID in('" + CompaniaAlternaID + "','" + a.CompaniaID + "') and Numero='" + SqlTexto(Numero) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            if (GetRowData(ds))
            {
                Doc = ds.Tables[0].Rows[0][0].ToString();
            }
            return Doc;
        }

        /// <summary>
        /// Lists the detail lines of a box in the caller's company and office. Peso is returned as
        /// 0 for every line; an empty list comes back when nothing is found.
        /// </summary>
        public List<ContenedoresDetalles> GetCajass(Acceso a, string TransaccionID)
        {
            DataSet ds = new DataSet();
            string sql = "select *, 0 as Peso from WrCajasDetalles with(nolock) where CompaniaID='" + a.CompaniaID + "' and TransaccionID='" + SqlTexto(TransaccionID) + "' and OficinaID='" + a.OficinaID + "' ";
            List<ContenedoresDetalles> Doc = new List<ContenedoresDetalles>();

            ds = ExecSqlDirect(a.token, "V", sql, "01");
            if (GetRowData(ds))
            {
                Doc = DatatableToClass<ContenedoresDetalles>(ds.Tables[0]).ToList();
            }
            return Doc;
        }
        /// <summary>
        /// Lists container detail lines, adding per-package weight and content from f_coGuiasPeso
        /// and f_coGuiascontenido keyed by the Paquete column. Both companies are searched but the
        /// office is always the caller's.
        /// </summary>
        public List<ContenedoresDetalles> GetValijas(Acceso a, string TransaccionID)
        {
            string CompaniaAlternaID = GetCompaniaAlterna(a, a.CompaniaID, a.token);

            DataSet ds = new DataSet();
            string sql = "select *, [dbo].[f_coGuiasPeso](CompaniaID,Paquete) as Peso, [dbo].[f_coGuiascontenido](CompaniaID,Paquete) as contenido from coContenedoresDetalles where CompaniaID in('" + a.CompaniaID + "','" + CompaniaAlternaID + "') and TransaccionID='" + SqlTexto(TransaccionID) + "' and OficinaID='" + a.OficinaID + "' ";
            List<ContenedoresDetalles> Doc = new List<ContenedoresDetalles>();

            ds = ExecSqlDirect(a.token, "V", sql, "01");
            if (GetRowData(ds))
            {
                Doc = DatatableToClass<ContenedoresDetalles>(ds.Tables[0]).ToList();
            }
            return Doc;
        }

        /// <summary>
        /// Returns the shipment detail lines whose Numero equals the argument; the parameter name
        /// says TransaccionID but it is compared with Numero.
        /// </summary>
        public List<EmbarqueDetalle> GetValijasESbyNumero(Acceso a, string TransaccionID)
        {
            DataSet ds = new DataSet();
            string sql = "select * from coEmbarqueDetalles where CompaniaID='" + a.CompaniaID + "' and Numero='" + SqlTexto(TransaccionID) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            List<EmbarqueDetalle> Doc = new List<EmbarqueDetalle>();

            if (GetRowData(ds))
            {
                Doc = DatatableToClass<EmbarqueDetalle>(ds.Tables[0]).ToList();
            }
            return Doc;
        }

        /// <summary>
        /// Returns the shipment detail lines of a transaction that carry a container, excluding
        /// ContenedorID values '0' and empty.
        /// </summary>
        public List<EmbarqueDetalle> GetValijasES(Acceso a, string TransaccionID)
        {
            DataSet ds = new DataSet();
            string sql = "select * from coEmbarqueDetalles where CompaniaID='" + a.CompaniaID + "' and TransaccionID='" + SqlTexto(TransaccionID) + "' and ContenedorID not in('0','') ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            List<EmbarqueDetalle> Doc = new List<EmbarqueDetalle>();

            if (GetRowData(ds))
            {
                Doc = DatatableToClass<EmbarqueDetalle>(ds.Tables[0]).ToList();
            }
            return Doc;
        }
        /// <summary>
        /// Maps the first bill-of-lading row of the shipment, or returns a blank
        /// coEmbarqueBillLadings when there is none.
        /// </summary>
        public coEmbarqueBillLadings GetBLES(Acceso a, string TransaccionID)
        {
            DataSet ds = new DataSet();
            string sql = "select * from coEmbarqueBillLading where CompaniaID='" + a.CompaniaID + "' and TransaccionID='" + SqlTexto(TransaccionID) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            coEmbarqueBillLadings Doc = new coEmbarqueBillLadings();

            if (GetRowData(ds))
            {
                Doc = DatatableToClass<coEmbarqueBillLadings>(ds.Tables[0])[0];
            }
            return Doc;
        }

        /// <summary>
        /// Reads the shipment's product lines from coEmbarqueProductos and maps them into
        /// coGuiasProductos objects.
        /// </summary>
        public List<coGuiasProductos> GetESServicio(Acceso a, string TransaccionID)
        {
            DataSet ds = new DataSet();
            string sql = "select * from coEmbarqueProductos where CompaniaID='" + a.CompaniaID + "' and TransaccionID='" + SqlTexto(TransaccionID) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            List<coGuiasProductos> Doc = new List<coGuiasProductos>();

            if (GetRowData(ds))
            {
                Doc = DatatableToClass<coGuiasProductos>(ds.Tables[0]).ToList();
            }
            return Doc;
        }

        /// <summary>
        /// Checks whether a shipment with this master document number exists in the company:
        /// returns the same number when it does and an empty string when it does not.
        /// </summary>
        public string GetmASTER(Acceso a, string NUMERO_DOCUMENTO_MASTER)
        {
            DataSet ds = new DataSet();
            string sql = "select NUMERO_DOCUMENTO_MASTER from coEmbarque where CompaniaID='" + a.CompaniaID + "' and NUMERO_DOCUMENTO_MASTER='" + SqlTexto(NUMERO_DOCUMENTO_MASTER) + "' ";
            string Numero = "";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            List<Embarque> Doc = new List<Embarque>();

            if (GetRowData(ds))
            {
                Numero = ds.Tables[0].Rows[0][0].ToString();
            }
            return Numero;
        }

        /// <summary>
        /// Returns every coEmbarque row with this TransaccionID in the company as a list, empty
        /// when none.
        /// </summary>
        public List<Embarque> GetEmbarque(Acceso a, string TransaccionID)
        {
            DataSet ds = new DataSet();
            string sql = "select * from coEmbarque where CompaniaID='" + a.CompaniaID + "' and TransaccionID='" + SqlTexto(TransaccionID) + "' ";
            ds = ExecSqlDirect(a.token, "V", sql, "01");
            List<Embarque> Doc = new List<Embarque>();

            if (GetRowData(ds))
            {
                Doc = DatatableToClass<Embarque>(ds.Tables[0]).ToList();
            }
            return Doc;
        }


        /// <summary>
        /// Returns the PMC_Type catalog as a DataSet with no company filter.
        /// </summary>
        public DataSet GetPMCType(Acceso a)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "SELECT TransaccionID, Nombre, Dimensions, Pivot_W, Estatus FROM   PMC_Type with(nolock) ", "01");
            return ds;
        }

        /// <summary>
        /// Returns the ULDs rows whose Dayout is empty and whose Status is Activo, with no company
        /// filter.
        /// </summary>
        public DataSet GetPMC(Acceso a)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "select * From ULDs with(nolock) where Dayout='' and Status='Activo' ", "01");
            return ds;
        }

        /// <summary>
        /// Runs sp_GetGuiaRutaV2 with company, the escaped tipo (empty by default) and office, and
        /// hands back its raw DataSet.
        /// </summary>
        public DataSet GetEmbarques(Acceso a, string tipo = "")
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "exec [dbo].[sp_GetGuiaRutaV2] '" + a.CompaniaID + "','" + SqlTexto(tipo) + "','" + a.OficinaID + "'", "01");
            return ds;
        }

        /// <summary>
        /// Runs sp_GetPaquetesMultiPendientes for the caller's company and office and the given
        /// shipment id.
        /// </summary>
        public DataSet GetPaquetesMultiPendientes(Acceso a, string EmbarID)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "exec [dbo].[sp_GetPaquetesMultiPendientes] '" + a.CompaniaID + "','" + a.OficinaID + "','" + SqlTexto(EmbarID) + "' ", "01");
            return ds;
        }
        public DataSet GetEmbarquesM(Acceso a)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "exec [dbo].[sp_GetGuiaRutaV2M] '" + a.CompaniaID + "' ", "01");
            return ds;
        }

        /// <summary>
        /// Returns the first cell of SP_coTotalContenedoresES as an integer, or 0 when GetRowData
        /// rejects the result. The fourth procedure argument is always passed as an empty string.
        /// An empty or non-numeric first cell makes int.Parse throw out of the method, since
        /// nothing catches it.
        /// </summary>
        public int GetTotalContenedoresES(Acceso a, string TransaccionID)
        {
            int Doc = 0;
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "exec SP_coTotalContenedoresES '" + a.CompaniaID + "' ,'" + a.OficinaID + "','" + SqlTexto(TransaccionID) + "',''", "01");
            if (GetRowData(ds))
            {
                Doc = int.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return Doc;
        }
        /// <summary>
        /// Same pattern as GetTotalContenedoresES, counting packages for a container number through
        /// SP_coTotalPaquetesEC.
        /// </summary>
        public int GetTotalPaquetesEC(Acceso a, string Numero)
        {
            int Doc = 0;
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "exec SP_coTotalPaquetesEC '" + a.CompaniaID + "' ,'" + a.OficinaID + "','" + SqlTexto(Numero) + "',''", "01");
            if (GetRowData(ds))
            {
                Doc = int.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return Doc;
        }

        /// <summary>
        /// Counts packages of a shipment through SP_coTotalPaquetesES; returns 0 when no row comes
        /// back.
        /// </summary>
        public int GetTotalPaquetesES(Acceso a, string TransaccionID)
        {
            int Doc = 0;
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "exec SP_coTotalPaquetesES '" + a.CompaniaID + "' ,'" + a.OficinaID + "','" + SqlTexto(TransaccionID) + "',''", "01");
            if (GetRowData(ds))
            {
                Doc = int.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return Doc;
        }

        /// <summary>
        /// Returns the shipment weight from f_EmbarquesPeso exactly as the function gives it,
        /// parsed with the current culture's number format.
        /// </summary>
        public Double GetTotalPesoES(Acceso a, string TransaccionID)
        {
            Double Doc = 0;
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "select [dbo].[f_EmbarquesPeso] ('" + a.CompaniaID + "' ,'" + a.OficinaID + "','" + SqlTexto(TransaccionID) + "')", "01");
            if (GetRowData(ds))
            {
                Doc = Double.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return Doc;
        }

        /// <summary>
        /// Converts the same weight to kilograms with 0.453592 per pound and rounds to two
        /// decimals. Example: 10 becomes 4.53592 and then 4.54. When no row comes back the result
        /// is 0.
        /// </summary>
        public Double GetTotalPesoESKG(Acceso a, string TransaccionID)
        {
            Double Doc = 0;
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "select [dbo].[f_EmbarquesPeso] ('" + a.CompaniaID + "' ,'" + a.OficinaID + "','" + SqlTexto(TransaccionID) + "')", "01");
            if (GetRowData(ds))
            {
                Doc = Double.Parse(ds.Tables[0].Rows[0][0].ToString());
                Doc = Doc * 0.453592;
            }
            // Math.Round with two digits uses its default midpoint rule, which rounds halves to
            // the even digit.
            return Math.Round(Doc, 2);
        }

        /// <summary>
        /// Static, so the value is shared by every Util instance and every caller in the process;
        /// Descriptar both reads and overwrites it.
        /// </summary>
        public static string connestring { get; set; }

        /// <summary>
        /// Decrypts valor and keeps the result in connestring. When the Directo app setting exists
        /// it decrypts locally with cifrarAES; otherwise it asks the database function
        /// f_DesencriptarContrasenia through the session's Utilidades. If connestring is currently
        /// the empty string, nothing is decrypted and that empty value is returned.
        /// </summary>
        public static string Descriptar(Acceso a, string valor)
        {
            if (connestring != "")
            {
                if (ConfigurationManager.AppSettings["Directo"] != null)
                {
                    // The static passphrase and salt on cifrarAES are set just before the call, so
                    // they affect any later cifrarAES use in the process as well.
                    cifrarAES.palabraPaso = "YOUR_PASSPHRASE";
                    cifrarAES.valorRGBSalt = "YOUR_SALT_VALUE";
                    connestring = cifrarAES.descifrarTextoAES(valor, "MD5", 100, "YOUR_AES_IV_0001", 256);
                }
                else
                {
                    DataSet ds = new DataSet();
                    // valor is placed into the SQL text without quotes or SqlTexto, so the
                    // argument must already be a valid SQL expression.
                    ds = a.Utilidades.ExecSqlDirect(a.token, "V", " select[dbo].[f_DesencriptarContrasenia] (" + valor + ")", "01");
                    // GetRowDatas is used here, the static counterpart the static method can call;
                    // when it rejects the result, connestring keeps its previous value.
                    if (GetRowDatas(ds))
                    {
                        connestring = ds.Tables[0].Rows[0][0].ToString();
                    }
                }
            }
            return connestring;
        }

        /// <summary>
        /// Runs SP_coPaquetesESV2 for the shipment and returns its DataSet unchanged; the caller
        /// reads the tables.
        /// </summary>
        public DataSet GetcoPaquetesESV2(Acceso a, string TransaccionID)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "exec SP_coPaquetesESV2 '" + a.CompaniaID + "' ,'" + a.OficinaID + "','" + SqlTexto(TransaccionID) + "',''", "01");
            return ds;
        }
        /// <summary>
        /// Older variant of the package query, run through SP_coPaquetesES with the same arguments.
        /// </summary>
        public DataSet GetcoPaquetesES(Acceso a, string TransaccionID)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "exec SP_coPaquetesES '" + a.CompaniaID + "' ,'" + a.OficinaID + "','" + SqlTexto(TransaccionID) + "',''", "01");
            return ds;
        }
        /// <summary>
        /// Returns distinct status ids and names for the given tipo in the caller's company.
        /// </summary>
        public DataSet GetEstatus(Acceso a, string tipo)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "Select distinct EstatusID,EstatusNombre from Estatus where CompaniaID='" + a.CompaniaID + "' and Tipo='" + SqlTexto(tipo) + "'", "01");
            return ds;
        }
        /// <summary>
        /// Returns every SuplidorCategorias row of the caller's company; the tipo argument does not
        /// take part in the query.
        /// </summary>
        public DataSet GetTipoSuplidor(Acceso a, string tipo)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "select * from SuplidorCategorias where CompaniaID='" + a.CompaniaID + "'", "01");
            return ds;
        }
        /// <summary>
        /// Runs sp_GetTransportistasV2 with only the company argument; GetTransportistav2 passes a
        /// category as a second one.
        /// </summary>
        public DataSet GetTransportista(Acceso a)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "[dbo].[sp_GetTransportistasV2]  '" + a.CompaniaID + "'", "01");
            return ds;
        }
        public DataSet GetTransportistav2(Acceso a, string cat)
        {
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(a.token, "V", "[dbo].[sp_GetTransportistasV2]  '" + a.CompaniaID + "','" + SqlTexto(cat) + "'", "01");
            return ds;
        }

        /// <summary>
        /// Loads one office by code into an Oficinas object. CompaniaID defaults to the caller's
        /// company when empty. An empty code skips the query and returns a blank object. Sixteen
        /// named columns are copied as text, so a result lacking any of them throws from the row
        /// indexer.
        /// </summary>
        public Oficinas GetOficinas(string codigo, Acceso a, string CompaniaID = "")
        {
            if (CompaniaID == "")
            {
                CompaniaID = a.CompaniaID;
            }

            Oficinas Doc = new Oficinas();
            if (codigo != string.Empty)
            {
                string sql = "select * from sioficinas where CompaniaID ='" + SqlTexto(CompaniaID) + "' and OficinaID = '" + SqlTexto(codigo) + "'";
                string token = a.token;

                DataSet ds = new DataSet();
                ds = ExecSqlDirect(token, "V", sql, "01");
                if (GetRowData(ds))
                {
                    // Each field comes from the first row only; null cells turn into empty strings
                    // through ToString on DBNull.
                    Doc.OficinaID = ds.Tables[0].Rows[0]["OficinaID"].ToString();
                    Doc.ClienteID = ds.Tables[0].Rows[0]["ClienteID"].ToString();
                    Doc.OficinaNC = ds.Tables[0].Rows[0]["OficinaNC"].ToString();
                    Doc.OficinaNombre = ds.Tables[0].Rows[0]["OficinaNombre"].ToString();
                    Doc.RemitenteID = ds.Tables[0].Rows[0]["RemitenteID"].ToString();
                    Doc.SuplidorID = ds.Tables[0].Rows[0]["SuplidorID"].ToString();
                    Doc.AgenteID = ds.Tables[0].Rows[0]["AgenteID"].ToString();
                    Doc.CompaniaID = ds.Tables[0].Rows[0]["CompaniaID"].ToString();
                    Doc.ConsignatarioID = ds.Tables[0].Rows[0]["ConsignatarioID"].ToString();
                    Doc.EmbarcadorID = ds.Tables[0].Rows[0]["EmbarcadorID"].ToString();
                    Doc.Estatus = ds.Tables[0].Rows[0]["Estatus"].ToString();
                    Doc.EpaisID = ds.Tables[0].Rows[0]["EpaisID"].ToString();
                    Doc.EpuertoDestinoID = ds.Tables[0].Rows[0]["EpuertoDestinoID"].ToString();
                    Doc.EpaisDestinoID = ds.Tables[0].Rows[0]["EpaisDestinoID"].ToString();
                    Doc.EpuertoOrigenID = ds.Tables[0].Rows[0]["EpuertoOrigenID"].ToString();
                    Doc.EtransportistaID = ds.Tables[0].Rows[0]["EtransportistaID"].ToString();
                }

            }
            return Doc;
        }

    

        /// <summary>
        /// Loads a client or supplier header into a Clientes object for a code longer than two
        /// characters; shorter or empty codes return a blank object. The first two characters
        /// choose the source table: "SU" or the prefix returned by GetCompaniaSuplidorPF reads
        /// Suplidores, anything else reads clientes. Only id, name, route, service and RNC are
        /// copied back.
        /// </summary>
        public Clientes GetClientespty(string codigo, Acceso a, string CompaniaID = "")
        {
            if (CompaniaID == "")
            {
                CompaniaID = a.CompaniaID;
            }

            Clientes Doc = new Clientes();
            if (codigo != string.Empty)
            {
                if (codigo.Length > 2)
                {
                    string sql;
                    // GetCompaniaSuplidorPF is only called when the code does not already start
                    // with "SU", because || stops at the first true test.
                    if (codigo.Substring(0, 2) == "SU" || codigo.Substring(0, 2) == GetCompaniaSuplidorPF(CompaniaID, a))
                    {
                        // Supplier rows are given the same column names as client rows, with empty
                        // service and route, so the copy below works for both sources.
                        sql = "select '' as idServicio, CompaniaID, SuplidorNombre as ClienteNombre,isnull(Direccion, '') as Direccion,'' as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,'' as Telefono2,Email,'' as IdRuta,Celular,SuplidorID as idCliente, '' as RNC From Suplidores where CompaniaID ='" + SqlTexto(CompaniaID) + "' and SuplidorID = '" + SqlTexto(codigo) + "'";
                    }
                    else
                    {
                        // Hyphens are removed from both sides before comparing, so "12-34" matches
                        // a stored "1234" or "1-234". Because AND binds tighter than OR in SQL, a
                        // client on the caller's route matches whatever its Estatus, while other
                        // routes match only if f_UsuarioVerTodo returns '1' and the client is
                        // Activo.
                        sql = "select RNC,ProductoID as  idServicio,CompaniaID,ClienteNombre,isnull(Direccion,'') as Direccion,isnull(Lugar,'') as Direccion2,RNC, RNC as Identificacion,Telefono as Telefono1,Telefono2,Email,IdRuta,Celular,ClienteID as idCliente From clientes where CompaniaID ='" + SqlTexto(CompaniaID) + "' and  replace(ClienteID,'-','')= '" + SqlTexto(codigo.Replace("-", "")) + "' and (idruta='" + a.OficinaID + "'  or [dbo].[f_UsuarioVerTodo]('" + a.usuarioID + "',CompaniaID)='1' and Estatus='Activo' )";
                    }

                    string token = a.token;

                    DataSet ds = new DataSet();
                    ds = ExecSqlDirect(token, "V", sql, "01");
                    if (GetRowData(ds))
                    {

                        Doc.Idcliente = ds.Tables[0].Rows[0]["idCliente"].ToString();
                        Doc.ClienteNombre = ds.Tables[0].Rows[0]["ClienteNombre"].ToString();
                        Doc.idruta = ds.Tables[0].Rows[0]["IdRuta"].ToString();
                        Doc.idServicio = ds.Tables[0].Rows[0]["idServicio"].ToString();
                        // Identificacion is filled from the RNC column, not from the
                        // Identificacion alias.
                        Doc.Identificacion = ds.Tables[0].Rows[0]["RNC"].ToString();
                    }
                }
            }
            return Doc;
        }
    }
}

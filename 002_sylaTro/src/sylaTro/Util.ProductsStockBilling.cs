/*
 * Wraps single-value lookups and a few writes against the application's SQL Server database for
 * products, stock, prices, customers, documents and users, most of them built as SQL strings whose
 * quoted values are escaped by SqlTexto. Most methods run their query through ExecSqlDirect with
 * the member TokenID, passing access code "V" for reads or "M" for writes. They store the result
 * in the shared ds member and call GetRowData before reading cell [0][0] of the first table,
 * returning a default when there is no row. Because ds is shared, each such call replaces the
 * previous result, so a caller must read it before the next lookup; methods that declare a local
 * DataSet leave it untouched. ExecSQLJson and ExecSqlWC instead open their own connections from
 * connection strings fetched with ParametroValor. The stock methods chain together: UpdateStock
 * walks an invoice's lines and calls ProductoStockUpdate for each, which either rewrites the
 * stored quantity or hands the change to a stored procedure.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraRichEdit.Commands;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace sylaTro
{
    public partial class Util
    {
        /// <summary>
        /// Returns the text of f_TerminoNombre for the term and company, or an empty string when
        /// the query yields no table or no row; it assigns the shared ds member, so any earlier
        /// result held there is replaced.
        /// </summary>
        public string GetTerminoNombre(string TerminoID, string CompaniaID)
        {
            string Nombre = string.Empty;
            string SQL = " SELECT [dbo].[f_TerminoNombre]('" + SqlTexto(TerminoID) + "','" + SqlTexto(CompaniaID) + "')";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Nombre = ds.Tables[0].Rows[0][0].ToString();
                }
            }

            return Nombre;
        }

        /// <summary>
        /// Scalar lookup of f_ProductoColorID for one product, returned as text; empty string when
        /// nothing comes back.
        /// </summary>
        public string GETProductoColorID(string ProductoID)
        {
            string productoColorID = string.Empty;
            string SQL = " SELECT [dbo].[f_ProductoColorID]('" + SqlTexto(ProductoID) + "')";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    productoColorID = ds.Tables[0].Rows[0][0].ToString();
                }
            }

            return productoColorID;
        }

        /// <summary>
        /// Returns the rate from GetTasa, or 0 when there is no row. The cell is parsed with
        /// double.Parse under the current culture, so the function must return a non-NULL number,
        /// because a NULL turns into an empty string that does not parse.
        /// </summary>
        public double GetMonedaTasa(string MonedaID)
        {
            double Tasa = 0;
            string SQL = " SELECT [dbo].GetTasa('" + SqlTexto(MonedaID) + "')";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Tasa = double.Parse(ds.Tables[0].Rows[0][0].ToString());
                }
            }

            return Tasa;
        }

        /// <summary>
        /// Reads CantidadHistorial for the product as text and defaults to "0" when the product has
        /// no ProductosCantidades row; with(nolock) reads without waiting on locks held by writers.
        /// </summary>
        public string GetCantidadHistorial(string ProductoID)
        {
            string Cantidad = "0";
            string SQL = "Select CantidadHistorial from ProductosCantidades  with(nolock) where ProductoID="
                + "'" + SqlTexto(ProductoID) + "'";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Cantidad = ds.Tables[0].Rows[0][0].ToString();
            }
            return Cantidad;
        }

        /// <summary>
        /// Creates a look-and-feel object on the given form and sets its skin name before showing a
        /// DevExpress message box owned by that form.
        /// </summary>
        public static void MostarMensaje(Form t, string text)
        {
            DevExpress.LookAndFeel.UserLookAndFeel look = new DevExpress.LookAndFeel.UserLookAndFeel(t);
            look.SkinName = "Office 2016 Colorful";
            XtraMessageBox.Show(t, text);
        }

        /// <summary>
        /// Asks sp_siProximoNumeroGV for the next document number. The call text matches
        /// ProximoNumeroGV except that the procedure name is schema-qualified with [dbo]. Reservar
        /// becomes the bare literal 1 or 0 as the fourth argument, an empty string is always passed
        /// last, and an empty string is returned when no row comes back.
        /// </summary>
        public string ProximoNumeroDeadlock(string TokenID,
           string CompaniaID, string OficinaID, string DocumentoID, bool Reservar)
        {
            string Numero = string.Empty;
            string Reserved = "0";
            if (Reservar)
            {
                Reserved = "1";
            }
            string SQL = "exec [dbo].[sp_siProximoNumeroGV]  '" + SqlTexto(CompaniaID) + "', '" + SqlTexto(OficinaID) + "', '" + SqlTexto(DocumentoID) + "'," + Reserved + ",''";
            // TokenID here is the method's parameter, which hides the member of the same name for
            // this call only.
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Numero = ds.Tables[0].Rows[0][0].ToString();
            }
            return Numero;
        }

        /// <summary>
        /// Same pattern as ProximoNumeroDeadlock but against sp_siProximoNumero. For example,
        /// Reservar = true ends the call with ",1,''" after the three quoted IDs.
        /// </summary>
        public string ProximoNumero(string TokenID,
           string CompaniaID, string OficinaID, string DocumentoID, bool Reservar)
        {
            string Numero = string.Empty;
            string Reserved = "0";
            if (Reservar)
            {
                Reserved = "1";
            }
            string SQL = "exec [sp_siProximoNumero] '" + SqlTexto(CompaniaID) + "', '" + SqlTexto(OficinaID) + "', '" + SqlTexto(DocumentoID) + "'," + Reserved + ",''";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Numero = ds.Tables[0].Rows[0][0].ToString();
            }
            return Numero;
        }

        public string ProximoNumeroGV(string TokenID,
           string CompaniaID, string OficinaID, string DocumentoID, bool Reservar)
        {
            string Numero = string.Empty;
            string Reserved = "0";
            if (Reservar)
            {
                Reserved = "1";
            }
            string SQL = "exec [sp_siProximoNumeroGV] '" + SqlTexto(CompaniaID) + "', '" + SqlTexto(OficinaID) + "', '" + SqlTexto(DocumentoID) + "'," + Reserved + ",''";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Numero = ds.Tables[0].Rows[0][0].ToString();
            }
            return Numero;
        }

        /// <summary>
        /// Like the numbering calls, but with an extra quoted Tipo argument placed between the
        /// office ID and the document ID before the reserve flag.
        /// </summary>
        public string ProximoNCF(string TokenID,
           string CompaniaID, string OficinaID, string Tipo, string DocumentoID, bool Reservar)

        {
            string Numero = string.Empty;
            string Reserved = "0";
            if (Reservar)
            {
                Reserved = "1";
            }
            string SQL = "exec sp_siProximoNCF '" + SqlTexto(CompaniaID) + "', '" + SqlTexto(OficinaID) + "', '" + SqlTexto(Tipo) + "','" + SqlTexto(DocumentoID) + "'," + Reserved + ",''";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Numero = ds.Tables[0].Rows[0][0].ToString();
            }
            return Numero;
        }

        /// <summary>
        /// Returns the product's Secuencia, or "GV" when no product row exists, so callers always
        /// get a non-empty value for an unknown product.
        /// </summary>
        public string ProductoSecuencia(string ProductoID)
        {
            string Descripcion = "GV";
            string SQL = "Select Secuencia from productos  with(nolock) where ProductoID=" + "'" + SqlTexto(ProductoID) + "'";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Descripcion = ds.Tables[0].Rows[0][0].ToString();
            }
            return Descripcion;
        }

        /// <summary>
        /// Returns CategoriaID as text, or empty when the product is not found; ProductoPeso tests
        /// this value against "-1".
        /// </summary>
        public string ProductoCategoriaID(string ProductoID)
        {
            string Descripcion = string.Empty;
            string SQL = "Select CategoriaID from productos  with(nolock) where ProductoID=" + "'" + SqlTexto(ProductoID) + "'";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Descripcion = ds.Tables[0].Rows[0][0].ToString();
            }
            return Descripcion;
        }

        /// <summary>
        /// Returns ProductoNombre for the product, or an empty string when no row matches.
        /// </summary>
        public string ProductoNombre(string ProductoID)
        {
            string Nombre = string.Empty;
            string SQL = "Select ProductoNombre from productos  with(nolock) where ProductoID=" + "'" + SqlTexto(ProductoID) + "'";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Nombre = ds.Tables[0].Rows[0][0].ToString();
            }
            return Nombre;
        }

        /// <summary>
        /// Returns the raw bytes of LogoPantalla, or null when no row exists or when the cell is
        /// not a byte array, such as a DBNull for a company without a logo.
        /// </summary>
        public byte[] CompaniaLogo(string CompaniaID)
        {
            byte[] logo = null;
            string SQL = "Select LogoPantalla from compania  with(nolock) where CompaniaID=" + "'" + SqlTexto(CompaniaID) + "'";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                if (ds.Tables[0].Rows[0][0] is byte[])
                {
                    logo = (byte[])ds.Tables[0].Rows[0][0];
                }
            }
            return logo;
        }

        /// <summary>
        /// Returns the client's LimiteCredito for the company, parsed with the current culture, or
        /// 0 when the client has no row.
        /// </summary>
        public double LimiteCredito(string CompaniaID, string ClienteID)
        {
            double Limite = 0;
            string SQL = "Select LimiteCredito"
                + " from clientes  with(nolock) where CompaniaID="
                + "'" + SqlTexto(CompaniaID) + "'"
                + " and ClienteID="
                + "'" + SqlTexto(ClienteID) + "'";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Limite = double.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return Limite;
        }

        /// <summary>
        /// Returns the f_ClienteBalance result for company and client as a double, or 0 when no row
        /// comes back.
        /// </summary>
        public double TotalDeCredito(string CompaniaID, string ClienteID)
        {
            double TotalCredito = 0;
            string SQL = "Select [dbo].[f_ClienteBalance]('"
                + SqlTexto(CompaniaID) + "','"
                + SqlTexto(ClienteID) + "')";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                TotalCredito = double.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return TotalCredito;
        }

        /// <summary>
        /// Computes a withholding from siRetencionesItbis, where Valor is a percentage and AplicarA
        /// selects the base. With Valor 18 and AplicarA "Itbis", MontoItbis "100" gives 100 × 0.18
        /// = 18. With AplicarA "MontoBruto", a Monto of "500" gives 90. Any other AplicarA text, or
        /// a missing RetencionID row, returns 0.
        /// </summary>
        public double CalRetencion(string RetencionID, string Monto, string MontoItbis)
        {
            // Empty inputs become "0.00" so that double.Parse below always receives a number.
            if (Monto == string.Empty)
            {
                Monto = "0.00";
            }
            if (MontoItbis == string.Empty)
            {
                MontoItbis = "0.00";
            }
            double Retencion = 0;
            string SQL = "Select Valor,AplicarA from siRetencionesItbis with(nolock) where RetencionID='" + SqlTexto(RetencionID) + "'";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            string Itbis = string.Empty;
            double Valor = 0;
            if (GetRowData(ds))
            {
                Itbis = ds.Tables[0].Rows[0]["AplicarA"].ToString();
                Valor = Convert.ToDouble(ds.Tables[0].Rows[0]["Valor"]);
                if (Itbis == "Itbis")
                {
                    double Monto1 = double.Parse(MontoItbis);
                    double Porcentajes = Valor / 100;
                    double Montosss = Monto1 * Porcentajes;
                    Retencion = Montosss;
                }
                // The two checks are separate ifs, but AplicarA can equal only one of the texts,
                // so at most one of them sets Retencion.
                if (Itbis == "MontoBruto")
                {
                    Retencion = double.Parse(Monto) * (Valor / 100);
                }
            }

            return Retencion;
        }


        /// <summary>
        /// Calls ProductoCategoriaID first, which also overwrites ds, and queries f_ProductoPeso
        /// only when the category text is not "-1". A product with no row yields an empty category,
        /// which is not "-1", so the weight query still runs and gives 0 if it returns nothing.
        /// </summary>
        public double ProductoPeso(string productoID)
        {
            double peso = 0;
            if (ProductoCategoriaID(productoID) != "-1")
            {
                // The second argument to f_ProductoPeso is always sent as an empty string.
                string SQL = "Select [dbo].[f_ProductoPeso]" + "('" + SqlTexto(productoID) + "'" + ","
                    + "'') as Peso";

                ds = ExecSqlDirect(TokenID, "V", SQL, "01");
                if (GetRowData(ds))
                {
                    peso = Convert.ToDouble(ds.Tables[0].Rows[0][0].ToString());
                }
            }
            return peso;
        }

        /// <summary>
        /// Bitmap(Image, Size) scales the image to exactly the given width and height without
        /// keeping the aspect ratio; the caller owns the returned bitmap and must dispose it.
        /// </summary>
        public static Image resizeImage(Image imgToResize, Size size)
        {
            return (Image)new Bitmap(imgToResize, size);
        }

        /// <summary>
        /// Returns the whole ProductoHijoID result for the kit without checking it, so callers test
        /// it with GetRowData before reading; the local ds1 leaves the shared ds unchanged.
        /// </summary>
        public DataSet GetProductoHijos(string ProductoID)
        {
            DataSet ds1 = new DataSet();
            string SQL = string.Empty;
            SQL = "select ProductoHijoID from ProductosKits"
          + "  with(nolock) where ProductoID=" + "'" + SqlTexto(ProductoID) + "'";
            ds1 = ExecSqlDirect(TokenID, "V", SQL, "01");
            return ds1;
        }

        /// <summary>
        /// Returns the rows of spGetPoliticasPantallas for the company and screen object as they
        /// come, without interpreting them.
        /// </summary>
        public DataSet SetPoliticas(string companiaID, string ObjetoID)
        {
            DataSet ds1 = new DataSet();
            string SQL = string.Empty;
            SQL = "exec [dbo].[spGetPoliticasPantallas] '" + SqlTexto(companiaID) + "','" + SqlTexto(ObjetoID) + "'";
            ds1 = ExecSqlDirect(TokenID, "V", SQL, "01");
            return ds1;
        }

        /// <summary>
        /// Returns the rows of spGetCamposObjetos for the same company and object pair,
        /// uninterpreted.
        /// </summary>
        public DataSet CamposObligatorios(string companiaID, string ObjetoID)
        {
            DataSet ds1 = new DataSet();
            string SQL = string.Empty;
            SQL = "exec [dbo].[spGetCamposObjetos] '" + SqlTexto(companiaID) + "','" + SqlTexto(ObjetoID) + "'";
            ds1 = ExecSqlDirect(TokenID, "V", SQL, "01");
            return ds1;
        }

        /// <summary>
        /// Passes ClienteID before companiaID, the reverse of this method's parameter order, so the
        /// procedure receives the client first.
        /// </summary>
        public DataSet ClientesCaracteristicas(string companiaID, string ClienteID)
        {
            DataSet ds1 = new DataSet();
            string SQL = string.Empty;
            SQL = "exec [dbo].[sp_ClientesCaracteristicas] '" + SqlTexto(ClienteID) + "','" + SqlTexto(companiaID) + "'";
            ds1 = ExecSqlDirect(TokenID, "V", SQL, "01");
            return ds1;
        }

        /// <summary>
        /// Uses the same argument order as ClientesCaracteristicas: the second parameter is sent
        /// first to sp_SuplidoresCaracteristicas.
        /// </summary>
        public DataSet SuplidorsCaracteristicas(string companiaID, string ClienteID)
        {
            DataSet ds1 = new DataSet();
            string SQL = string.Empty;
            SQL = "exec [dbo].[sp_SuplidoresCaracteristicas] '" + SqlTexto(ClienteID) + "','" + SqlTexto(companiaID) + "'";
            ds1 = ExecSqlDirect(TokenID, "V", SQL, "01");
            return ds1;
        }

        /// <summary>
        /// Returns every ProductoExentoID row listed for the product; an empty table means none are
        /// listed.
        /// </summary>
        public DataSet GetProductoExentos(string ProductoID)
        {
            DataSet ds1 = new DataSet();
            string SQL = string.Empty;
            SQL = "select ProductoExentoID from ProductosExentos with(nolock) " +
          " where ProductoID=" + "'" + SqlTexto(ProductoID) + "'";
            ds1 = ExecSqlDirect(TokenID, "V", SQL, "01");
            return ds1;
        }

        /// <summary>
        /// Runs the SQL text as given on a connection built from ParametroValor(CompaniaID,
        /// "MasivoConAD") and joins column 0 of every row in order with no separator, so output
        /// split across several rows comes back as one string. An empty result gives "[]", an empty
        /// JSON array.
        /// </summary>
        public string ExecSQLJson(string TokenID, string Acceso, string SQL, string CompaniaID)
        {
            string strSQL = SQL;
            SqlConnection cnn = new SqlConnection(ParametroValor(CompaniaID, "MasivoConAD"));
            SqlCommand cmd = new SqlCommand(strSQL, cnn);
            cnn.Open();

            StringBuilder sb = new StringBuilder();
            SqlDataReader rd = cmd.ExecuteReader();
            if (!rd.HasRows)
            {
                sb.Append("[]");
            }
            else
            {
                while (rd.Read())
                {
                    sb.Append(rd.GetValue(0).ToString());
                }
            }
            cnn.Close();
            string jsonData = sb.ToString();
            return jsonData;
        }

        /// <summary>
        /// Runs SQL on the connection string stored under parameter "MasivoConW" with a 600-second
        /// timeout. Acceso "V" fills and returns all result tables. Any other code runs
        /// ExecuteNonQuery, and "E", "M" or "A" return a one-row table whose Resultado message
        /// depends on whether any row was affected. Other codes execute the statement and return an
        /// empty DataSet.
        /// </summary>
        public DataSet ExecSqlWC(string TokenID, string Acceso, string SQL, string CompaniaID)
        {
            DataSet ds1 = new DataSet();
            using (SqlConnection cnn = new SqlConnection(ParametroValor(CompaniaID, "MasivoConW")))
            {
                cnn.Open();
                using (SqlCommand cmd = new SqlCommand(SQL, cnn))
                {
                    cmd.CommandTimeout = 600;
                    if (Acceso == "V")
                    {

                        using (SqlDataAdapter sda = new SqlDataAdapter(cmd))
                        {
                            sda.Fill(ds1);
                        }
                    }
                    else
                    {
                        // ExecuteNonQuery returns the affected row count, or -1 for statements
                        // that report none, which the <= 0 branches treat as failure. For example,
                        // an UPDATE touching 3 rows under "M" returns "Modificando".
                        int Read = cmd.ExecuteNonQuery();
                        if (Acceso == "E" && Read > 0)
                        {
                            // This local ds hides the member, so the shared result is not touched
                            // by this method.
                            DataSet ds = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow dr = dt.NewRow();
                            dr["Resultado"] = "Eliminado";
                            dt.Rows.Add(dr);

                            ds.Tables.Add(dt);
                            return ds;
                        }
                        else if (Acceso == "E" && (Read <= 0))
                        {
                            DataSet ds = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow dr = dt.NewRow();
                            dr["Resultado"] = "Error en Procesar la Solicitud";
                            dt.Rows.Add(dr);
                            ds.Tables.Add(dt);
                            return ds;
                        }
                        else if (Acceso == "M" && Read > 0)
                        {
                            DataSet ds = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow dr = dt.NewRow();
                            dr["Resultado"] = "Modificando";
                            dt.Rows.Add(dr);
                            ds.Tables.Add(dt);
                            return ds;
                        }
                        else if (Acceso == "M" && (Read <= 0))
                        {
                            DataSet ds = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow dr = dt.NewRow();
                            dr["Resultado"] = "Error no se Actualizaron los Datos";
                            dt.Rows.Add(dr);
                            ds.Tables.Add(dt);
                            return ds;
                        }
                        else if (Acceso == "A" && Read > 0)
                        {
                            DataSet ds = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow dr = dt.NewRow();
                            dr["Resultado"] = "Agregado";
                            dt.Rows.Add(dr);
                            ds.Tables.Add(dt);
                            return ds;
                        }
                        else if (Acceso == "A" && (Read <= 0))
                        {
                            DataSet ds = new DataSet();
                            DataTable dt = new DataTable();
                            dt.Columns.Add("Resultado");
                            DataRow dr = dt.NewRow();
                            dr["Resultado"] = "Error Agregando Datos";
                            dt.Rows.Add(dr);
                            ds.Tables.Add(dt);
                            return ds;
                        }
                    }
                }
            }
            return ds1;
        }

        /// <summary>
        /// True only when the DataSet has a first table with at least one row. The lookups here
        /// check it before reading Rows[0], so an empty result falls back to a default instead of
        /// throwing. The DataSet itself must not be null.
        /// </summary>
        public bool GetRowData(DataSet ds)
        {
            bool r = false;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    r = true;
                }
            }
            return r;
        }

        /// <summary>
        /// Static copy of GetRowData for callers that have no Util instance.
        /// </summary>
        public static bool GetRowDatas(DataSet ds)
        {
            bool r = false;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    r = true;
                }
            }
            return r;
        }

        /// <summary>
        /// Reads the bit returned by f_RecibioMercanciaModificable. bool.Parse accepts the
        /// "True"/"False" text that a bit converts to, so the function must return a non-NULL
        /// value; the method returns false when there is no row.
        /// </summary>
        public bool RecibioMercanciaModificable(string CompaniaID, string ClienteID, string TransaccionID)
        {
            bool Valor = false;
            string SQL = "select [dbo].[f_RecibioMercanciaModificable]('" + SqlTexto(CompaniaID) + " '"
                + ",'" + SqlTexto(ClienteID) + "','" + SqlTexto(TransaccionID) + "')";

            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                if (bool.Parse(ds.Tables[0].Rows[0][0].ToString()))
                {
                    Valor = true;
                }
            }
            return Valor;
        }

        /// <summary>
        /// Same shape as RecibioMercanciaModificable, using f_CbcModificable with the same company,
        /// client and transaction arguments.
        /// </summary>
        public bool CbcModificable(string CompaniaID, string ClienteID, string TransaccionID)
        {
            bool Valor = false;
            string SQL = "select [dbo].[f_CbcModificable]('" + SqlTexto(CompaniaID) + " '"
                + ",'" + SqlTexto(ClienteID) + "','" + SqlTexto(TransaccionID) + "')";

            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                if (bool.Parse(ds.Tables[0].Rows[0][0].ToString()))
                {
                    Valor = true;
                }
            }
            return Valor;
        }

        /// <summary>
        /// Same shape again with f_FacturaModificable; false unless the function returns a true
        /// bit.
        /// </summary>
        public bool FacturaModificable(string CompaniaID, string ClienteID, string TransaccionID)
        {
            bool Valor = false;
            string SQL = "select [dbo].[f_FacturaModificable]('" + SqlTexto(CompaniaID) + " '"
                + ",'" + SqlTexto(ClienteID) + "','" + SqlTexto(TransaccionID) + "')";

            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                if (bool.Parse(ds.Tables[0].Rows[0][0].ToString()))
                {
                    Valor = true;
                }
            }
            return Valor;
        }

        /// <summary>
        /// Asks f_FacturasConIngresos whether the invoice transaction has income recorded; false
        /// when no row comes back.
        /// </summary>
        public bool FacturaConIngresos(string CompaniaID, string TransaccionID)
        {
            bool Valor = false;
            string SQL = "select [dbo].[f_FacturasConIngresos]('" + SqlTexto(CompaniaID) + "','" + SqlTexto(TransaccionID) + "')";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                if (bool.Parse(ds.Tables[0].Rows[0][0].ToString()))
                {
                    Valor = true;
                }
            }
            return Valor;
        }

        /// <summary>
        /// Returns the role text from f_UsuarioRoles, the same function that ValidarAcceso nests
        /// inside f_RolesAcceso.
        /// </summary>
        public string UsuarioRoles(string usuario)
        {
            string Valor = string.Empty;
            string SQL = "select dbo.f_UsuarioRoles('" + SqlTexto(usuario) + "')";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Valor = ds.Tables[0].Rows[0][0].ToString();
            }
            return Valor;
        }

        /// <summary>
        /// Returns f_UsuarioNombre for the user within the company, or empty when no row comes
        /// back.
        /// </summary>
        public string USuarioNombre(string usuario, string companiaID)
        {
            string Valor = string.Empty;
            string SQL = "select dbo.f_UsuarioNombre('" + SqlTexto(usuario) + "','" + SqlTexto(companiaID) + "')";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Valor = ds.Tables[0].Rows[0][0].ToString();
            }
            return Valor;
        }

        /// <summary>
        /// Returns TotalNeto as text for the order matched on OrderNumero, or empty when none is
        /// found.
        /// </summary>
        public string GetMonto(string OrderID)
        {
            string Montos = string.Empty;
            string SQL = "Select TotalNeto from orders  with(nolock) where OrderNumero='" + SqlTexto(OrderID) + "'";

            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Montos = ds.Tables[0].Rows[0][0].ToString();
            }
            return Montos;
        }

        /// <summary>
        /// Returns DiasVencimientos parsed with int.Parse, so the stored value must be a whole
        /// number; 0 when the term has no row for the company.
        /// </summary>
        public int TerminoDiaVencimiento(string TerminoID, string CompaniaID)
        {
            int Dias = 0;
            string SQL = "Select DiasVencimientos from termino"
                + "   with(nolock) where TerminoID=" + "'" + SqlTexto(TerminoID) + "'" +
                " and CompaniaID=" + "'" + SqlTexto(CompaniaID) + "'";

            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Dias = int.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return Dias;
        }

        /// <summary>
        /// Returns UsuarioNombre from the usuarios table, without a company filter.
        /// </summary>
        public string GetNombre(string USuario)
        {
            string Name = string.Empty;
            string SQL = "Select UsuarioNombre from usuarios  with(nolock) where UsuarioID=" + "'" + SqlTexto(USuario) + "'";
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                Name = ds.Tables[0].Rows[0][0].ToString();
            }
            return Name;
        }

        /// <summary>
        /// When the currencies are identical, this skips the database and just parses Monto.
        /// Otherwise f_ConvertirMoneda receives Monto as quoted text plus two empty trailing
        /// arguments, and 0 is returned if no row comes back.
        /// </summary>
        public double CambioTasa(string MonedaOrigen, string MonedaDestino, string Monto)
        {
            if (MonedaOrigen == MonedaDestino)
            {
                return double.Parse(Monto);
            }
            else
            {
                double _result = 0;
                string SQL = "select [dbo].[f_ConvertirMoneda]('"
                    + SqlTexto(MonedaOrigen)
                    + "','"
                    + SqlTexto(MonedaDestino)
                    + "','"
                    + SqlTexto(Monto) + "','','') as Tasa";

                ds = ExecSqlDirect(TokenID, "V", SQL, "01");
                if (GetRowData(ds))
                {
                    _result = double.Parse(ds.Tables[0].Rows[0][0].ToString());
                }
                return _result;
            }
        }

        /// <summary>
        /// Converts the text of CantidadExistencia with Convert.ToInt32, so the stored value must
        /// read as a whole number; 0 when no row exists. The local ds leaves the shared member
        /// alone.
        /// </summary>
        public int VerificarStock(string productoID)
        {
            int stock = 0;
            string SQL = "Select CantidadExistencia from ProductosCantidades  with(nolock) where ProductoID=" + "'" + SqlTexto(productoID) + "'";
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                stock = Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString());
            }
            return stock;
        }

        /// <summary>
        /// An empty cantidad defaults to "1" and a null Cliente becomes "", and the fifth function
        /// argument is always empty. Returns the price as text, or empty when no row comes back.
        /// </summary>
        public string GetPrecioOrigenDestino(string CompaniaID, string ProductoID, string UnidadID, string cantidad, string comando,
            string Origen, string destino, string Cliente)
        {
            string precio = string.Empty;
            if (string.IsNullOrEmpty(cantidad))
            {
                cantidad = "1";
            }

            if (string.IsNullOrEmpty(Cliente))
            {
                Cliente = string.Empty;
            }

            string SQL = "Select [dbo].[f_GetPrecioCargo]('"
                + SqlTexto(CompaniaID) + "','"
                + SqlTexto(ProductoID) + "','"
                + SqlTexto(UnidadID) + "','"
                + SqlTexto(cantidad) + "','','"
                + SqlTexto(Origen) + "','"
                + SqlTexto(destino) + "','"
                + SqlTexto(Cliente) + "') as Precio";

            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                precio = ds.Tables[0].Rows[0][0].ToString();
            }
            return precio;
        }

        /// <summary>
        /// cantidad is written with the invariant culture, so the number literal in the SQL always
        /// uses a dot as the decimal separator.
        /// </summary>
        public double GetPrice(string ProductoID, double cantidad)
        {
            double precio = 0;
            string SQL = "select [dbo].[f_GetPrecio]('" + SqlTexto(ProductoID) + "'," + cantidad.ToString(CultureInfo.InvariantCulture) + ",'01')";
            // The local ds means this lookup does not replace the shared member's content.
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                precio = Convert.ToDouble(ds.Tables[0].Rows[0][0].ToString());
            }
            return precio;
        }

        /// <summary>
        /// Reads the inventario column from ProductoTipoID, and Convert.ToBoolean turns the raw
        /// cell into a bool; false when no row matches.
        /// </summary>
        public bool GetProductoInventario(string ProductoID, string CompaniaID)
        {
            bool inventario = false;
            string SQL = "select inventario from ProductoTipoID  with(nolock) where CompaniaID='"
                + SqlTexto(CompaniaID) + "' and ProductoID=" + "'" + SqlTexto(ProductoID) + "'";
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                inventario = Convert.ToBoolean(ds.Tables[0].Rows[0][0]);
            }
            return inventario;
        }

        /// <summary>
        /// Evaluates f_ProductoInventario for the product's ProductosCantidades row and returns the
        /// result as text. ProductoStockUpdate compares the same function's result to "1" to decide
        /// whether stock changes at all.
        /// </summary>
        public string ProductosInventario(string ProductoID, string CompaniaID)
        {
            string inventario = string.Empty;
            string SQL = "Select [dbo].[f_ProductoInventario](ProductoID) as Inve"
                + " from ProductosCantidades  with(nolock) where "
                + " ProductoID=" + "'" + SqlTexto(ProductoID) + "' "
                + "and CompaniaID=" + "'" + SqlTexto(CompaniaID) + "'";
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                inventario = ds.Tables[0].Rows[0]["Inve"].ToString();
            }
            return inventario;
        }

        /// <summary>
        /// Returns the product's Deducir value as a double, read with with(nolock); 0 when no row
        /// matches.
        /// </summary>
        public double ProductoGroupInv(string ProductoID, string CompaniaID)
        {
            double GroupID = 0;
            string SQL = "Select  Deducir from Productos   with(nolock) where "
                + " ProductoID=" + "'" + SqlTexto(ProductoID) + "' "
                + "and CompaniaID=" + "'" + SqlTexto(CompaniaID) + "'";
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                GroupID = double.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return GroupID;
        }

        /// <summary>
        /// isnull maps a NULL UsarMedidas to 'false', so bool.Parse receives a parseable value;
        /// false when no row exists.
        /// </summary>
        public bool ProductoMedidas(string ProductoID, string CompaniaID)
        {
            bool GroupID = false;
            string SQL = "Select  isnull(UsarMedidas,'false') from Productos  with(nolock) where "
                + " ProductoID=" + "'" + SqlTexto(ProductoID) + "' "
                + "and CompaniaID=" + "'" + SqlTexto(CompaniaID) + "'";
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                GroupID = bool.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return GroupID;
        }

        /// <summary>
        /// Same query as ProductoGroupInv but without with(nolock), so it waits on locks held by
        /// writers.
        /// </summary>
        public double ProductoGroupOperador(string ProductoID, string CompaniaID)
        {
            double GroupID = 0;
            string SQL = "Select  Deducir from Productos where "
                + " ProductoID=" + "'" + SqlTexto(ProductoID) + "' "
                + "and CompaniaID=" + "'" + SqlTexto(CompaniaID) + "'";
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                GroupID = double.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            return GroupID;
        }

        /// <summary>
        /// Subtracts Cantidad from the stock of one product in one company. Nothing happens unless
        /// the product has a ProductosCantidades row and f_ProductoInventario returns 1. When
        /// f_ProductoGroup returns 1, the change goes to sp_ProductoGroupStock with an empty last
        /// argument. Otherwise the current CantidadExistencia is read, reduced and written back.
        /// </summary>
        public void ProductoStockUpdate(string ProductoID, string Cantidad, string CompaniaID)
        {
            string SQL = "Select CantidadExistencia,[dbo].[f_ProductoInventario](ProductoID) as Inve,[dbo].[f_ProductoGroup](ProductoID) as GroupID"
                + " from ProductosCantidades where "
                + " ProductoID=" + "'" + SqlTexto(ProductoID) + "' "
                + "and CompaniaID=" + "'" + SqlTexto(CompaniaID) + "'";
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                if (ds.Tables[0].Rows[0]["Inve"].ToString() == "1")
                {
                    if (ds.Tables[0].Rows[0]["GroupID"].ToString() == "1")
                    {
                        // Cantidad passes through SqlNumero, so a non-numeric value throws before
                        // anything is executed.
                        string SQL99 = " exec dbo.sp_ProductoGroupStock "
                        + "'" + SqlTexto(ProductoID) + "'"
                        + "," + SqlNumero(Cantidad) + ",'"
                        + SqlTexto(CompaniaID) + "',''";
                        ExecSqlDirect(TokenID, "M", SQL99, "01");
                    }
                    else
                    {
                        // Example: a stored 10.00 with Cantidad "3" gives 7.00, which is written
                        // back as "7.00".
                        string Readstock = ds.Tables[0].Rows[0][0].ToString();
                        decimal Caculo = (Convert.ToDecimal(Readstock) - Convert.ToDecimal(Cantidad));
                        // Caculo is written with the invariant culture, so the SQL number literal
                        // always uses a dot as the decimal separator.
                        string SQL1 = "Update ProductosCantidades set CantidadExistencia="
                            + Caculo.ToString(CultureInfo.InvariantCulture) + " where ProductoID="
                            + "'" + SqlTexto(ProductoID) + "' " + "and CompaniaID=" + "'"
                            + SqlTexto(CompaniaID) + "'";
                        ExecSqlDirect(TokenID, "M", SQL1, "01");
                    }
                }
            }
        }

        /// <summary>
        /// Pads between Left and Right so the line is Ancho characters wide: "Total" and "12.50"
        /// with Ancho 20 get 10 spaces. When the two together are longer than Ancho, Result is
        /// negative, ReplStr adds nothing, and the line comes out wider than Ancho.
        /// </summary>
        public string CPos(string Left, string Right, int Ancho)
        {
            int Longitud = 0;
            int Result = 0;
            Longitud = Left.Length + Right.Length;
            Result = Ancho - Longitud;
            return Left + ReplStr(" ", Result) + Right;
        }

        /// <summary>
        /// Builds Caracter repeated Cantidad times; a zero or negative count gives an empty string.
        /// </summary>
        public string ReplStr(string Caracter, int Cantidad)
        {
            string ReplStr = null;
            ReplStr = string.Empty;
            int I = 0;
            I = 1;
            for (; I <= Cantidad; I++)
            {
                ReplStr += Caracter;
            }
            return ReplStr;
        }

        /// <summary>
        /// Adds Cantidad back to stock. It differs from ProductoStockUpdate in skipping the
        /// f_ProductoInventario check and in passing '+' as the last argument to
        /// sp_ProductoGroupStock.
        /// </summary>
        public void ProductoStockUpdatePlus(string ProductoID, string Cantidad, string CompaniaID)
        {
            string SQL = "Select CantidadExistencia,[dbo].[f_ProductoGroup](ProductoID) as GroupID"
                + " from ProductosCantidades where "
                + " ProductoID=" + "'" + SqlTexto(ProductoID) + "' "
                + "and CompaniaID=" + "'" + SqlTexto(CompaniaID) + "'";
            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                if (ds.Tables[0].Rows[0]["GroupID"].ToString() == "1")
                {
                    string SQL99 = " exec dbo.sp_ProductoGroupStock "
                   + "'" + SqlTexto(ProductoID) + "'"
                   + "," + SqlNumero(Cantidad) + ",'"
                   + SqlTexto(CompaniaID) + "','+'";
                    ExecSqlDirect(TokenID, "M", SQL99, "01");
                }
                else
                {
                    string Readstock = ds.Tables[0].Rows[0][0].ToString();
                    // Example: a stored 7 with Cantidad "3" gives 10.
                    decimal Caculo = (Convert.ToDecimal(Readstock) + Convert.ToDecimal(Cantidad));
                    string SQL1 = "Update ProductosCantidades set CantidadExistencia="
                        + Caculo.ToString(CultureInfo.InvariantCulture) +
                         " where ProductoID=" + "'" + SqlTexto(ProductoID) + "' " +
                         "and CompaniaID=" + "'" + SqlTexto(CompaniaID) + "'";
                    ExecSqlDirect(TokenID, "M", SQL1, "01");
                }
            }
        }

        /// <summary>
        /// Lists every line of the temporary invoice whose Numero equals OrderID by joining the
        /// header to its details on company and transaction. It then deducts each line's quantity
        /// with ProductoStockUpdate under that line's own company. An invoice with no lines changes
        /// nothing.
        /// </summary>
        public void UpdateStock(string OrderID)
        {
            string SQL = "Select FD.Cantidad,FD.ProductoID,FD.CompaniaID from  vtaFActurasTemp F"
                                                + " inner join  vtaFacturasDetalleTemp FD on F.CompaniaID=FD.CompaniaID and F.TransaccionID=FD.TransaccionID "
                                                + "   where  F.Numero='" + SqlTexto(OrderID) + "'";
            List<string> Largueros = new List<string>();

            DataSet ds = new DataSet();
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds))
            {
                // The loop reads from its own local ds, which the nested ProductoStockUpdate calls
                // do not replace because they declare their own; each call issues its own read and
                // write.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string ProductoID = ds.Tables[0].Rows[i]["ProductoID"].ToString();
                    string Cantidad = ds.Tables[0].Rows[i]["Cantidad"].ToString();
                    ProductoStockUpdate(ProductoID, Cantidad, ds.Tables[0].Rows[i]["CompaniaID"].ToString());
                }
            }
        }

        /// <summary>
        /// Returns Numero of the first Facturas row whose Referencia equals OrderID, or empty when
        /// none exists.
        /// </summary>
        public string GetFactura(string OrderID)
        {
            string Factura = string.Empty;
            DataSet ds1 = new DataSet();
            string SQL = "Select Numero from Facturas where Referencia='" + SqlTexto(OrderID) + "'";
            ds1 = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowData(ds1))
            {
                Factura = ds1.Tables[0].Rows[0][0].ToString();
            }
            return Factura;
        }

        /// <summary>
        /// Returns the Cuerpo text of the mail template, or empty when no row matches.
        /// MailTemplateID passes through CValue rather than SqlTexto, and the query runs with the
        /// TokenID parameter instead of the member.
        /// </summary>
        public string MailTemplateCuerpo(string TokenID, string MailTemplateID, string Comando)
        {
            string Res = string.Empty;
            string SQL = string.Empty;

            SQL = string.Empty + "SELECT Cuerpo FROM siMailTemplates"
            + " WHERE MailTemplateID = '" + CValue(MailTemplateID) + "'"
            ;
            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    Res = ds.Tables[0].Rows[0]["Cuerpo"].ToString();
                }
            }

            return Res;
        }

        /// <summary>
        /// An empty companiaID drops the company filter and returns the first matching user's
        /// Email. A null companiaID is not equal to string.Empty, so it takes the filtered branch,
        /// where SqlTexto(null) concatenates as nothing and the query compares CompaniaID to ''.
        /// </summary>
        public string GetEmail(string usuario, string companiaID)
        {
            string Email = string.Empty;
            string SQL = string.Empty;

            if (companiaID == string.Empty)
            {
                SQL = "Select Email"
                      + " from seusuarios where UsuarioID=" + "'" + SqlTexto(usuario) + "'";
            }
            else
            {
                SQL = "Select Email"
                     + " from seusuarios where UsuarioID=" + "'" + SqlTexto(usuario) + "'" + " and CompaniaID=" + "'" + SqlTexto(companiaID) + "'";
            }

            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowCount(ds) > 0)
            {
                Email = ds.Tables[0].Rows[0]["Email"].ToString();
            }
            return Email;
        }

        public string GetPassword(string usuario, string companiaID)
        {
            string Email = string.Empty;
            string SQL = string.Empty;
            if (companiaID == string.Empty)
            {
                // The password column is aliased as Email so the read below uses the same column
                // name as GetEmail.
                SQL = "Select  contrasena as Email"
                      + " from seusuarios where UsuarioID=" + "'" + SqlTexto(usuario) + "'";
            }
            else
            {
                SQL = "Select contrasena as Email"
                   + " from seusuarios where UsuarioID=" + "'" + SqlTexto(usuario) + "'" + " and CompaniaID=" + "'" + SqlTexto(companiaID) + "'";
            }

            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (GetRowCount(ds) > 0)
            {
                Email = ds.Tables[0].Rows[0]["Email"].ToString();
            }
            return Email;
        }

        /// <summary>
        /// A null or empty user is refused without a query. Otherwise the roles from f_UsuarioRoles
        /// feed f_RolesAcceso along with the object and mode. An empty result (NULL) or "0" denies,
        /// any other value grants, and a missing row also denies.
        /// </summary>
        public bool ValidarAcceso(string Objeto, string Usuario, string Modo)
        {
            bool bCheck = false;
            if (string.IsNullOrEmpty(Usuario))
            {
                return false;
            }
            else
            {
                string Pv;
                string SQL;
                SQL = "select  dbo.f_RolesAcceso(dbo.f_UsuarioRoles('" + SqlTexto(Usuario) + "'),'" + SqlTexto(Objeto) + "','" + SqlTexto(Modo) + "')";

                ds = ExecSqlDirect(TokenID, "V", SQL, "01");
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        Pv = ds.Tables[0].Rows[0][0].ToString();
                        if (Pv == string.Empty || Pv == "0")
                        {
                            bCheck = false;
                        }
                        else
                        {
                            bCheck = true;
                        }
                    }
                }
                return bCheck;
            }
        }

        /// <summary>
        /// Treats a null control as unchecked instead of throwing.
        /// </summary>
        public bool CCB(CheckBox Control)
        {
            if (Control == null)
            {
                return false;
            }
            else
            {
                return Control.Checked;
            }
        }

        /// <summary>
        /// Accumulates a WHERE clause: "" plus "A=1" gives "Where A=1 ", and that plus "B=2" gives
        /// "Where A=1 And B=2 ". The trailing space is what lets the next clause be appended.
        /// </summary>
        public string GetSqlWhere(string ActualValor, string NuevoValor)
        {
            if (string.IsNullOrEmpty(ActualValor))
            {
                return "Where " + NuevoValor + " ";
            }
            else
            {
                return ActualValor + "And " + NuevoValor + " ";
            }
        }

        /// <summary>
        /// Returns the clase of the caBultos row whose Descripcion matches, or "" when no row
        /// exists.
        /// </summary>
        public string GetEmpaqueID(string Objeto)
        {
            string rr = "";
            string SQL = "select clase from caBultos with(nolock) where Descripcion='" + SqlTexto(Objeto) + "'";

            ds = ExecSqlDirect(TokenID, "V", SQL, "01");
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    rr = ds.Tables[0].Rows[0][0].ToString();
                }
            }

            if(string.IsNullOrEmpty(rr))
            {
                rr = "";
            }    

            return rr;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit between quotes as a literal: it's becomes
        /// it''s. A null returns null, which string concatenation treats as empty, so a null
        /// argument becomes ''.
        /// </summary>
        private static string SqlTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Parses with the invariant culture under NumberStyles.Number, which allows a sign,
        /// thousands commas and a dot decimal point, and returns invariant text: "1,234.50" becomes
        /// "1234.50". Non-numeric text throws FormatException and null throws
        /// ArgumentNullException.
        /// </summary>
        private static string SqlNumero(string valor)
        {
            return decimal.Parse(valor, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }


    }


}

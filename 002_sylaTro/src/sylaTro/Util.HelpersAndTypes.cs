/*
 * Holds general helpers of the partial Util class together with the waybill and package record
 * types. GetTitulo, InsertInto and InsertData build SQL text, hand it to ExecSqlDirect with the
 * TokenID field or a passed token, and read the first cell of the first table of the reply,
 * leaving that reply in the shared ds field. CValue and CValueN clean text before it goes into
 * such SQL, resizeImage fits a picture file into a fixed frame, and ShippingClass reshapes
 * tracking numbers. COGuia and COGuiasPaquete mirror the waybill and package rows so other Util
 * methods can map tables onto them and compare two versions.
 */
using DevExpress.XtraEditors;
using sylaTro.wsQUATAVIO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WFA_BD.Lib;

namespace sylaTro
{

    public partial class Util
    {
        /// <summary>
        /// Token passed to ExecSqlDirect by GetTitulo and InsertData, and the fallback Consulta
        /// uses when it gets no Acceso or one whose token is null.
        /// </summary>
        public string TokenID = "YOUR_TOKEN_ID";

        /// <summary>
        /// Reply of the last GetTitulo, InsertInto or InsertData call; each call replaces it, so it
        /// only ever holds the latest result.
        /// </summary>
        DataSet ds = new DataSet();

        wsQUATAVIO.ServiceSoapClient WSsys = new wsQUATAVIO.ServiceSoapClient();

        /// <summary>
        /// Content labels kept exactly as written: several carry a trailing space ("ACCESORIO ")
        /// and some are the same item in two languages or cases, so an exact string comparison
        /// treats each as a distinct value.
        /// </summary>
        public List<string> listContenido = new List<string>()
        {
            "TABLETAS",
            "ACCESORIO ",
            "ARTICULO",
            "AUTO PART",
            "auto parts",
            "BISUTERIA ",
            "CABLE",
            "CASE",
            "CLOTHES",
            "COLONIA",
            "COSMETICOS",
            "COVER",
            "FORRO",
            "JUGUETE",
            "LIBRO",
            "LIBROS",
            "PERFUME",
            "PIEZA DE AUTO",
            "pieza",
            "RELOJ",
            "ROPA",
            "SHOES",
            "SUPLEMENTOS ",
            "SUPPLEMENTS",
            "ZAPATOS"
        };

        public DataSet dsGrid = new DataSet(); 


        /// <summary>
        /// Asks the server function dbo.f_PantallaNombre for the name of the screen Objeto and
        /// returns it, or "" when no table or no row comes back. Single quotes are doubled so the
        /// value stays one SQL literal: O'X is sent as 'O''X', and null is sent as ''.
        /// </summary>
        public string GetTitulo(string Objeto)
        {

            string titulo = string.Empty;
            var sql = "select  dbo.f_PantallaNombre('" + (Objeto ?? string.Empty).Replace("'", "''") + "')";

            ds = ExecSqlDirect(TokenID, "V", sql, "01");

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    titulo = ds.Tables[0].Rows[0][0].ToString();
                }
            }

            return titulo;
        }

        /// <summary>
        /// Builds INSERT INTO tabla (campos) VALUES (valores) with every value quoted as text and
        /// its quotes doubled, runs it with the given token, and returns the first cell of the
        /// reply or, on any exception, the exception's message, so the caller gets one string for
        /// both outcomes. Example: tabla T, campos {A, B}, valores {x, O'N} gives INSERT INTO T (A,
        /// B) VALUES ('x', 'O''N'). Table and field names go in unchanged.
        /// </summary>
        public string InsertInto(string tokenID, string tabla, string[] campos, string[] valores)
        {
            string mensaje = string.Empty;
            try
            {
                // Validar arrays
                if (campos == null || valores == null)
                    throw new Exception("Los campos o valores no pueden ser nulos.");
                // Each field pairs with the value at the same index, so the arrays must be the
                // same length; the thrown message becomes the return value through the catch
                // below.
                if (campos.Length != valores.Length)
                    throw new Exception("La cantidad de campos y valores no coincide.");

                // Reemplazar ' en valores
                string[] valoresSQL = new string[valores.Length];

                for (int i = 0; i < valores.Length; i++)
                {
                    // A null value is stored as '' rather than as SQL NULL.
                    string valor = valores[i] ?? string.Empty;
                    valor = valor.Replace("'", "''"); // Reemplaza ' por ''
                    valoresSQL[i] = $"'{valor}'";
                }

                string campos1 = string.Join(", ", campos);
                string valores1 = string.Join(", ", valoresSQL);
                // Construir SQL insert
                var sql = $"INSERT INTO {tabla} ({campos1}) VALUES ({valores1})";

                // Ejecutar
                ds = ExecSqlDirect(tokenID, "A", sql,"01");

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    mensaje = ds.Tables[0].Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                mensaje = ex.Message;
            }

            return mensaje;
        }

        /// <summary>
        /// Unlike InsertInto, takes the field list and the values as ready-made SQL text and joins
        /// them verbatim, so the caller must quote and escape every value: campos A,B, valores
        /// '1','2', tabla T gives Insert Into  T(A,B) Values ('1','2'). Returns the first cell of
        /// the reply or "", and lets exceptions reach the caller.
        /// </summary>
        public string InsertData(string campos, string valores, string tabla)
        {
            string a = string.Empty;
            var sql = "Insert Into  " + tabla + "(" + campos + ") Values (" + valores + ")";

            ds = ExecSqlDirect(TokenID, "A", sql,"01");
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    a = ds.Tables[0].Rows[0][0].ToString();
                }
            }

            return a;


        }

        /// <summary>
        /// Counts the rows of the first table only and gives 0 when the set has no tables; the
        /// parameter hides the ds field, and a null set throws NullReferenceException.
        /// </summary>
        public int GetRowCount(DataSet ds)
        {
            int cantida = 0;
            if (ds.Tables.Count > 0)
            {
                cantida = ds.Tables[0].Rows.Count;
            }

            return cantida;
        }

        /// <summary>
        /// Returns the text with every single quote removed, or "" for null or empty input: O'N
        /// gives ON.
        /// </summary>
        public string CValue(string Value)
        {
            if (string.IsNullOrEmpty(Value))
            {
                Value = string.Empty;
            }
            Value = Value.Replace("'", string.Empty);
            return Value;
        }

        /// <summary>
        /// Same quote removal, but an empty outcome becomes "0" for places that expect a number:
        /// null, "" and "'" all give "0". The text is not checked to be numeric, so abc stays abc.
        /// </summary>
        public string CValueN(string Value)
        {
            Value = (Value ?? string.Empty).Replace("'", string.Empty);
            if (Value == string.Empty)
            {
                Value = "0";
            }
            return Value;
        }

        /// <summary>
        /// Loads the file, scales it by one factor so it fits inside the frame, centres it and pads
        /// the remaining side with white; the caller owns the returned bitmap and must dispose it.
        /// The frame is turned for portrait sources, so a request for 800x600 acts as 600x800.
        /// </summary>
        public Image resizeImage(int newWidth, int newHeight, string stPhotoPath)
        {
            Image imgPhoto = Image.FromFile(stPhotoPath);

            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;

            //Consider vertical pics
            if (sourceWidth < sourceHeight)
            {
                int buff = newWidth;

                newWidth = newHeight;
                newHeight = buff;
            }

            int sourceX = 0, sourceY = 0, destX = 0, destY = 0;
            float nPercent = 0, nPercentW = 0, nPercentH = 0;

            // The smaller ratio is the one that fits. Source 1000x500 into 800x600: ratios 0.8 and
            // 1.2, so 0.8 is used, the picture is drawn 800x400, and destY = (600 - 400) / 2 = 100
            // centres it vertically.
            nPercentW = ((float)newWidth / (float)sourceWidth);
            nPercentH = ((float)newHeight / (float)sourceHeight);
            // Height limits the scale here, so the spare space falls left and right. Portrait
            // 500x1000 into the turned 600x800 frame: ratios 1.2 and 0.8, scale 0.8, picture
            // 400x800, destX = (600 - 400) / 2 = 100. Ratios above 1 enlarge small pictures.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                // Convert.ToInt16 rounds to the nearest whole pixel and throws OverflowException
                // for an offset past 32767.
                destX = System.Convert.ToInt16((newWidth -
                              (sourceWidth * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                destY = System.Convert.ToInt16((newHeight -
                              (sourceHeight * nPercent)) / 2);
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);


            // A 24-bit RGB bitmap has no alpha channel, so transparent parts of the source end up
            // on the background colour; the source's DPI is carried over.
            Bitmap bmPhoto = new Bitmap(newWidth, newHeight,
                              PixelFormat.Format24bppRgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution,
                             imgPhoto.VerticalResolution);

            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.Clear(Color.Black);
            // The last Clear decides the background, so the padding around the picture is white.
            grPhoto.Clear(Color.White);
            grPhoto.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);

            // Image.FromFile keeps the source file locked until the image is disposed, so it is
            // released here before the new bitmap is returned.
            grPhoto.Dispose();
            imgPhoto.Dispose();
            return bmPhoto;
        }


        public class ShippingClass
        {
            const string UPS_REGEX = "/\\b(1Z ?[0-9A-Z]{3} ?[0-9A-Z]{3} ?[0-9A-Z]{2} ?[0-9A-Z]{4} ?[0-9A-Z]{3} ?[0-9A-Z]|[\\dT]\\d\\d\\d ?\\d\\d\\d\\d ?\\d\\d\\d)\\b/";


            const string FEDEX1 = "/(\\b96\\d{20}\\b)|(\\b\\d{15}\\b)|(\\b\\d{12}\\b)/";
            const string FEDEX2 = "/\\b((98\\d\\d\\d\\d\\d?\\d\\d\\d\\d|98\\d\\d) ?\\d\\d\\d\\d ?\\d\\d\\d\\d( ?\\d\\d\\d)?)\\b/";
            const string FEDEX3 = "/^[0-9]{15}$/";


            const string USPS1 = "/(\\b\\d{30}\\b)|(\\b91\\d+\\b)|(\\b\\d{20}\\b)";
            const string USPS2 = @"/^E\D{1}\d{9}\D{2}$|^9\d{15,21}$/";
            const string USPS3 = "/^91[0-9]+$/";
            const string USPS4 = "/^[A-Za-z]{2}[0-9]+US$/";
            


            /// <summary>
            /// Despite its name it returns a tracking number, not a carrier. Null or empty comes
            /// back unchanged; a number of 30 or more characters starting with 42 loses its first 8
            /// characters, so 42 plus 6 more characters plus 24 digits returns just the 24 digits;
            /// any other number goes to TrackingValidator.GetTrackingNumber with Carrier.Fedex and
            /// "1", and its answer is returned.
            /// </summary>
            public static string getShipper(string TrackingNumber)
            {
                if (!string.IsNullOrEmpty(TrackingNumber))
                {
                    var fedex = new TrackingValidator();

                    if (TrackingNumber.Length >= 30 && TrackingNumber.Substring(0, 2) == "42")
                    {
                        TrackingNumber = TrackingNumber.Substring(8, TrackingNumber.Length - 8);
                    }
                    else
                    {
                        TrackingNumber = fedex.GetTrackingNumber(TrackingNumber, Carrier.Fedex, "1");
                    }

                }

                return TrackingNumber;

            }
        }

        enum shipper
        {
            FedEx, UPS, USPS, unknown
        }

        /// <summary>
        /// Static, so one dictionary is shared by every Util instance; ConcurrentDictionary lets
        /// several threads read and add entries at the same time.
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> _cacheDescriptado
        = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();



        /// <summary>
        /// One waybill row: property names match the column names, which DatatableToClass uses to
        /// fill it and GetDifCoguias walks to list changes. Nullable properties stay null when
        /// their column is DBNull.
        /// </summary>
        public class COGuia
        {
            public string CompaniaID { get; set; }
            public string OficinaID { get; set; }
            public string TransaccionID { get; set; }
            public string Guia { get; set; }
            /// <summary>
            /// A date column read into this string property takes the value's ToString text in the
            /// current culture, because Convertir turns anything bound for a string into text.
            /// </summary>
            public string Fecha { get; set; }
            public Nullable<DateTime> FechaConHora { get; set; }
            public string IdRuta { get; set; }
            public string ProductoID { get; set; }
            public string EnviaCodigo { get; set; }
            public string EnviaNombre { get; set; }
            public string RecibeCodigo { get; set; }
            public string RecibeNombre { get; set; }
            public Nullable<bool> Seguro { get; set; }
            /// <summary>
            /// Not nullable, so a DBNull column leaves 0 here, and ClassToDataRow never writes
            /// DBNull for it.
            /// </summary>
            public decimal FOB { get; set; }
            public Nullable<bool> Peligroso { get; set; }
            public string Comentario { get; set; }
            public Nullable<decimal> CantPaquete { get; set; }
            public Nullable<decimal> TotalKilos { get; set; }
            public Nullable<decimal> TotalLibra { get; set; }
            public Nullable<decimal> TotalVolumen { get; set; }
            public Nullable<bool> Facturado { get; set; }
            public string FacturaTID { get; set; }
            public string EstatusID { get; set; }
            public string DigitadoPor { get; set; }
            public Nullable<bool> FacturadoAgencia { get; set; }
            public Nullable<bool> EnviadoPorEmail { get; set; }
            public Nullable<bool> EnviadoPorFax { get; set; }
            public Nullable<decimal> TotalP3 { get; set; }
            public Nullable<bool> NotificadoRecibido { get; set; }
            public Nullable<bool> NotificadoDisponible { get; set; }
            public Nullable<bool> NotificadoEmbarcado { get; set; }
            public Nullable<bool> Retener { get; set; }
            public string IdRazon { get; set; }
            public string DescripcionDeMercancia { get; set; }
            public string TotalPiezas { get; set; }
            public string RetenidoPor { get; set; }
            public string LiberadoPor { get; set; }
            public string RetenidoIdSucursal { get; set; }
            public string SED { get; set; }
            public Nullable<decimal> TotalM3 { get; set; }
            public string DGA_Descripcion { get; set; }
            public Nullable<decimal> DGA_TotalFOB { get; set; }
            public string DGA_IdClase { get; set; }
            public string DGA_IdCategoria { get; set; }
            public string DGA_RecibeNombre { get; set; }
            public Nullable<decimal> DGA_TotalKilos { get; set; }
            public Nullable<decimal> DGA_TotalEnvases { get; set; }
            public Nullable<bool> DGA_Excluir { get; set; }
            public Nullable<bool> FacturaComercial { get; set; }
            public string FacturaComercialNumero { get; set; }
            public string DGA_EnviaNombre { get; set; }
            public string DGA_RecibeCodigo { get; set; }
            public string DGA_EnviaCodigo { get; set; }
            public Nullable<bool> RCloud { get; set; }
            public Nullable<bool> RMiami { get; set; }
            public string RSucursal { get; set; }
            public Nullable<bool> PrePago { get; set; }
            public string PaqueteTipo { get; set; }
        }

        /// <summary>
        /// One package row, filled by column name like COGuia and compared by
        /// GetDifCoguiasPaquetes; the non-nullable decimals (Peso, Ancho, Largo, Alto, Volumen,
        /// FOB, Piezas, M3) read 0 when their column is DBNull.
        /// </summary>
        public class COGuiasPaquete
        {
            public string CompaniaID { get; set; }
            public string OficinaID { get; set; }
            public string TransaccionID { get; set; }
            public string GuiaID { get; set; }
            public string Paquete { get; set; }
            public string PaqueteNo { get; set; }
            public string Descripcion { get; set; }
            public decimal Peso { get; set; }
            public decimal Ancho { get; set; }
            public decimal Largo { get; set; }
            public decimal Alto { get; set; }
            public decimal Volumen { get; set; }
            public string Comentario { get; set; }
            public string TSalidaID { get; set; }
            public string OficinaTSID { get; set; }
            public string ContenedorTSID { get; set; }
            public string EmbarqueSID { get; set; }
            public string OficinaESID { get; set; }
            public string ContenedorID { get; set; }
            public string OficinaECID { get; set; }
            public string TEntraID { get; set; }
            public string OficinaTEID { get; set; }
            public string EmbarqueEID { get; set; }
            public string OficinaEEID { get; set; }
            public string TipoPaqueteID { get; set; }
            public string Tracking { get; set; }
            public string ContenedorCID { get; set; }
            public string IdConduce { get; set; }
            public string OficinaIDConduce { get; set; }
            public decimal FOB { get; set; }
            public string EstatusID { get; set; }
            public string Ubicacion { get; set; }
            public decimal Piezas { get; set; }
            public string AgregadoPor { get; set; }
            public Nullable<System.DateTime> AgregadoEn { get; set; }
            public string ModificadoPor { get; set; }
            public Nullable<System.DateTime> ModificadoEn { get; set; }
            public decimal M3 { get; set; }
            public string Transportista { get; set; }
            public Nullable<bool> RCloud { get; set; }
            public Nullable<bool> RMiami { get; set; }
            public string RSucursal { get; set; }
            public string P3 { get; set; }
            public string TransportistaNombre { get; set; }
        }
    }
}

/*
 * Tests the program's helpers directly, without starting the program: Util's SQL and table
 * mapping, TrackingValidator's carrier rules, JsonPaquetes' conversion and
 * PackageClientFinderService's code matching. The class has no "Programa" collection, so xUnit may
 * run it alongside the UI tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ralteniaOcrReciving;
using sylaTro;
using Xunit;

namespace Tests.Sylatro
{
    public class SylatroRulesTests
    {
        /// <summary>
        /// Fila's two properties are named after the table's columns, which is how ClassToInsert
        /// matches each value to its column.
        /// </summary>
        public class Fila { public string Nombre { get; set; } public string TransaccionID { get; set; } }

        // Util's constructor opens the data-service client, which needs the program's config file;
        // these rules touch no field.
        private static Util U() => (Util)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Util));

        [Fact]
        public void ClassToInsert_EscapesQuotesAndPutsTheTransaction()
        {
            var t = new DataTable();
            t.Columns.Add("Nombre");
            t.Columns.Add("TransaccionID");
            // The list's TransaccionID "old" is replaced by the passed "T9", and the quote in the
            // name is doubled.
            string sql = U().ClassToInsert(new List<Fila> { new Fila { Nombre = "O'Brien", TransaccionID = "old" } }, "coX", "T9", "", t);
            Assert.Equal("Insert Into  coX(Nombre,TransaccionID) Values ('O''Brien','T9')", sql);
        }

        [Fact]
        public void DatatableToClass_MapsByNameConvertsAndSkipsNulls()
        {
            var t = new DataTable();
            // The column is named in lowercase "paquete" and still fills Paquete, so the name
            // match ignores case.
            t.Columns.Add("paquete", typeof(string));
            t.Columns.Add("Peso", typeof(decimal));
            t.Columns.Add("Piezas", typeof(long));
            t.Rows.Add("P1", 1.5m, 3L);
            t.Rows.Add(DBNull.Value, DBNull.Value, 2L);
            List<PaquetesPendientes> l = Util.DatatableToClass<PaquetesPendientes>(t);
            // The decimal 1.5 lands in a string as "1.5", and the long 3 becomes 3.
            Assert.Equal(("P1", "1.5", 3), (l[0].Paquete, l[0].Peso, l[0].Piezas));
            // DBNull cells are skipped, which leaves the properties at their defaults.
            Assert.Equal((null, null, 2), (l[1].Paquete, l[1].Peso, l[1].Piezas));
        }

        [Fact]
        public void GetValorCero_PadsNumericCodes()
        {
            // "123" is padded to 6 digits as "000123" and then prefixed with "Z".
            Assert.Equal("Z000123", U().GetValorCero(6, "123", "Z"));
        }

        [Theory]
        [InlineData("1z 999 aa1 0123456784", "UPS")]
        [InlineData("12345678901234567890", "FedEx")]   // 20 digits: FedEx is tried before USPS
        [InlineData("1234567890", "DHL")]
        [InlineData("9400111899223344556677", "USPS")]
        [InlineData("ABCDEFGHIJ", "Otros")]
        public void GetCarrier_ByShape(string tracking, string carrier)
        {
            Assert.Equal(carrier, new TrackingValidator().getCarrier(tracking));
        }

        [Fact]
        public void Transportistagetbytracking_ShortNumbersAreOther()
        {
            // The expected value is spelled "OTros" exactly as given.
            Assert.Equal("OTros", new TrackingValidator().Transportistagetbytracking("1Z999"));
        }

        [Fact]
        public void GetTrackingNumber_CutsBarcodeDataByCarrierAndLength()
        {
            var v = new TrackingValidator();
            // The last 12 digits are taken from a 34-character FedEx barcode.
            Assert.Equal("123456789012", v.GetTrackingNumber("9622001900000000000000123456789012", Carrier.Fedex, "1"));
            // The 8-character prefix is dropped from the 30 characters, leaving the 22-digit USPS
            // number.
            Assert.Equal("9400111899223344556677", v.GetTrackingNumber("420331669400111899223344556677", Carrier.USPS, "1"));
            // With "0" as the last argument the input comes back untouched, spaces included.
            Assert.Equal(" raw ", v.GetTrackingNumber(" raw ", Carrier.Fedex, "0"));
            // Parentheses are stripped before the length is taken: 32 digits match no fixed-offset rule.
            Assert.Equal(new string('1', 32), v.GetTrackingNumber("(" + new string('1', 32) + ")", Carrier.Fedex, "1"));
        }

        [Fact]
        public void JsonPaquetes_LongsTravelAsTextAndDatesAsUtc()
        {
            // CompaniaID arrives as the text "42" and is read as the long 42.
            JsonPaquetes j = JsonPaquetes.FromJson("{\"Paquetes\":[{\"CompaniaID\":\"42\",\"Fecha\":\"2024-01-02T03:04:05\"}]}");
            Assert.Equal(42L, j.Paquetes[0].CompaniaId);
            Assert.Equal(new DateTimeOffset(2024, 1, 2, 3, 4, 5, TimeSpan.Zero), j.Paquetes[0].Fecha);
            Assert.Contains("\"CompaniaID\":\"42\"", j.ToJson());
            // Text that is not numeric in CompaniaID makes FromJson throw.
            Assert.ThrowsAny<Exception>(() => JsonPaquetes.FromJson("{\"Paquetes\":[{\"CompaniaID\":\"A1\"}]}"));
        }

        [Fact]
        public void PackageClientFinder_FindsCodeWithZerosAdjusted()
        {
            var f = new PackageClientFinderService("http://127.0.0.1/", "k", new List<clientes> { new clientes { ID = "JA0020", Nombre = "Juan" } }, null);
            // "JA020" is matched to the client JA0020 by adjusting its zeros; the receiver name is
            // the text before the code.
            var r = f.Buscar("JUAN PEREZ JA020\n1200 Sample Rd\nMiami", "1200 Sample Rd");
            Assert.Equal((true, "JA0020", "AjusteCeros", "JUAN PEREZ", "1200 Sample Rd"), (r.Success, r.DetectedRawCode, r.MatchType, r.ReceiverName, r.PossibleAddress));
            // Text without any client code finds nothing.
            Assert.False(f.Buscar("NADA 1234", "").Success);
        }
    }
}

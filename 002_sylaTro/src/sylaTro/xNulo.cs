using System;
using System.Data.SqlClient;

namespace sylaTro
{
    /// <summary>
    /// Look-up of a voided ("nulo") number: shows the voided waybills whose number, package or
    /// tracking is the one the user typed in Form1.
    /// </summary>
    public class xNulo : ucBusqueda
    {
        public xNulo(Acceso s, string info, Form1 f) : base(s, "Numero : " + info, null)
        {
            this.Size = new System.Drawing.Size(700, 350);
            simpleButton1.Visible = false;
            simpleButton2.Text = "Cerrar";
            Listar(Log.Utilidades.ExecSqlDirect(Log.token, "V", "select G.Guia, P.Paquete, P.Tracking, G.recibeCodigo as Cliente, G.RecibeNombre, G.Fecha, G.EstatusID from coguias G with(nolock)"
                + " inner join coguiaspaquetes P with(nolock) on P.CompaniaID=G.CompaniaID and P.OficinaID=G.OficinaID and P.GuiaID=G.TransaccionID"
                + " where G.CompaniaID=@CompaniaID and (G.Guia=@Numero or P.Paquete=@Numero or P.Tracking=@Numero) and G.EstatusID='Anulado' order by G.Fecha desc", "01",
                new SqlParameter[] { new SqlParameter("@CompaniaID", (object)Log.CompaniaID ?? DBNull.Value), new SqlParameter("@Numero", (object)info ?? DBNull.Value) }));
        }
    }
}

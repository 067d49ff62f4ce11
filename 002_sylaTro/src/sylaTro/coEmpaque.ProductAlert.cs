/*
 * Asks the database, through a scalar SQL function, whether the product on a tracking number's
 * package allows an alert, and returns true only when the first result cell reads "1".
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace sylaTro
{
    public partial class coEmpaque : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private bool ProductoPermiteAlerta(string tbtracking)
        {
            bool resultado = false;
            // Single quotes in both values are doubled so they stay inside the SQL string
            // literals, and a null tracking number becomes an empty string.
            string sql = "select [dbo].[f_PaqueteProductoPermiteAlertaFOB]('" + Convert.ToString(Log.CompaniaID).Replace("'", "''") + "','" + (tbtracking ?? "").Replace("'", "''") + "')" ;

            DataSet ds = new DataSet();
            ds = Log.Utilidades.ExecSqlDirect(Log.token, "V", sql, Log.CompaniaID);

            if (Log.Utilidades.GetRowData(ds))    //register encontrado
            {
                // Any other value, such as "0" or an empty cell, leaves the result false.
                if (ds.Tables[0].Rows[0][0].ToString() == "1")
                {
                    resultado = true;
                }
            }
            return resultado;
        }
    }
}

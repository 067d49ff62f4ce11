/*
 * SetDs binds a DataSet as the data source of a grid control. Neither ref argument is reassigned
 * inside the method.
 */
using DevExpress.XtraGrid.Views.Grid;
using System.Data;

namespace sylaTro
{
    public static class Modificars
    {
        public static void SetDs(ref DataSet ds, ref DevExpress.XtraGrid.GridControl dc)
        {
            dc.DataSource = ds;
        }
    }
}

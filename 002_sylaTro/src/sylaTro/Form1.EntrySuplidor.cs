/*
 * Loads supplier names from the "SuplidorNombre" column of a shared DataSet's first table into a
 * static list sorted by name, then reuses it. The DataSet is whichever one the latest
 * EntrySuplidor constructor received, so one must be constructed first.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {

        public sealed class EntrySuplidor
        {
            private static readonly List<EntrySuplidor> allEntries = new List<EntrySuplidor>();
            private static Acceso a = new Acceso();
            private static DataSet dsContenidos = new DataSet();

            public string SuplidorNombre { get; private set; }

            private string x;

            public EntrySuplidor(string x, DataSet log)
            {
                this.x = x;
                SuplidorNombre = x;
                dsContenidos = log;
            }

            public static IEnumerable<EntrySuplidor> EnsureAllEntries()
            {

                lock (allEntries)
                {
                    // Builds only while empty: a first table with zero rows leaves the list empty,
                    // so the next call reads the DataSet again.
                    if (allEntries.Count == 0)
                    {

                        foreach (EntrySuplidor e in dsContenidos.Tables[0].AsEnumerable().Select(x => new EntrySuplidor(x.Field<string>("SuplidorNombre"), dsContenidos))
                            .OrderBy(e => e.SuplidorNombre).ThenBy(e => e.SuplidorNombre))
                            allEntries.Add(e);
                    }

                    return allEntries;
                }
            }
        }

    }
}

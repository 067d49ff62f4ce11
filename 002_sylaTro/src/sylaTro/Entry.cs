/*
 * Turns the "Contenido" column of a DataSet's first table into Entry objects sorted by that text,
 * cached in a static list that is filled once under a lock on that list.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace sylaTro
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {

        public sealed class Entry
        {
            private static readonly List<Entry> allEntries = new List<Entry>();
            private static Acceso a = new Acceso();
            private static DataSet dsContenido = new DataSet();

            public string Contenido { get; private set; }

            private string x;

            public Entry(string x, DataSet log)
            {
                this.x = x;
                Contenido = x;
                // Static, so each construction, including those inside EnsureAllEntries, replaces
                // the DataSet that the next rebuild reads; one Entry must exist before the first
                // call, or Tables[0] fails on the empty DataSet.
                dsContenido = log;
            }

            public static IEnumerable<Entry> EnsureAllEntries()
            {
                lock (allEntries)
                {
                    if (allEntries.Count == 0)
                    {

                        foreach (Entry e in dsContenido.Tables[0].AsEnumerable().Select(x => new Entry(x.Field<string>("Contenido"), dsContenido))
                            .OrderBy(e => e.Contenido).ThenBy(e => e.Contenido))
                            allEntries.Add(e);
                    }

                    // Hands back the shared list itself, not a copy.
                    return allEntries;
                }
            }
        }

    }
}

/*
 * Builds a cached, process-wide list of Entry objects from the first table of a shared DataSet.
 * The constructor replaces that shared DataSet, so an Entry must be created with a populated set
 * before EnsureAllEntries can fill anything. EnsureAllEntries fills the list under a lock, and
 * only when the list is empty and the set has a table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using RestSharp;
using System.Speech.Synthesis;
using sylaTro.Properties;
using SdkApi.Desktop;
using Motorola.Snapi.Attributes;
using SdkApi.Core;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;

namespace sylaTro
{
    public partial class returns : DevExpress.XtraEditors.XtraForm
    {
        public sealed class Entry
        {
            /// <summary>
            /// Once filled, the list is not refilled, so later changes to the DataSet are not
            /// picked up.
            /// </summary>
            static readonly List<Entry> allEntries = new List<Entry>();
            static Acceso acceso = new Acceso();

            private string x;

            public string Contenido { get; private set; }


            static DataSet dsContenido = new DataSet();



            public static IEnumerable<Entry> EnsureAllEntries()
            {
                lock (allEntries)
                {
                    if (allEntries.Count == 0 && dsContenido.Tables.Count > 0)
                    {
                        // The first table needs a "Contenido" column, or this throws; null
                        // values sort first.
                        foreach (var e in dsContenido.Tables[0].AsEnumerable().Select(x => new Entry(x.Field<string>("Contenido"), dsContenido)).OrderBy(e => e.Contenido).ThenBy(e => e.Contenido))
                            allEntries.Add(e);
                    }
                    // Returns the shared list itself, which callers enumerate after the lock is
                    // released.
                    return allEntries;
                }
            }


            public Entry(string x, DataSet log)
            {
                this.x = x;
                Contenido = x;
                // During the fill every row passes the same set, so the static field ends up
                // unchanged.
                dsContenido = log;
            }
        }
    }
}

/*
 * Builds the text of an SQL INSERT statement from a table name and column-value pairs kept in a
 * Hashtable, and ToString writes each name and each value's ToString text.
 */
using System;
using System.Collections;
using System.Text;

namespace sylaTro
{
    public class Insert
    {
        private string table;
        private Hashtable args = new Hashtable();

        public Insert(string table)
        {
            this.table = table;
        }

        public void Add(string name, object val)
        {
            // A repeated name makes Hashtable.Add throw, so each column appears once.
            args.Add(name, val);
        }

        public void Remove(string name)
        {
            try
            {
                args.Remove(name);
            }
            catch (Exception ex)
            {
                throw new Exception("No such item");
            }
        }

        private object this[string key]
        {
            set { args[key] = value; }
            get { return args[key]; }
        }

        public override string ToString()
        {
            StringBuilder tempNames = new StringBuilder();
            StringBuilder tempValues = new StringBuilder();

            IDictionaryEnumerator ide = args.GetEnumerator();
            bool first = true;
            while (ide.MoveNext())
            {
                // Separators go only between entries: a=1 and b=2 give (a, b) VALUES (1, 2), while
                // no entries give () VALUES ().
                if (first) first = false;
                else
                {
                    tempNames.Append(", ");
                    tempValues.Append(", ");
                }

                tempNames.Append(ide.Key.ToString());
                // Names and values come from one enumeration, so they stay paired even though
                // Hashtable order is not insertion order.
                tempValues.Append(ide.Value.ToString());
            }

            return "INSERT INTO " + table + " (" + tempNames + ") VALUES (" + tempValues + ");";
        }
    }
}

// Stand-in for the ExcelDataReader.DataSet package (not served; the core ExcelDataReader 3.6.0 is): AsDataSet and
// its configuration, written over the served IExcelDataReader. Every sheet (or the CSV) that FilterSheet keeps
// becomes a DataTable named after the sheet; with UseHeaderRow the first row gives the column names (blank ones
// get EmptyColumnNamePrefix + index, repeated ones a _1, _2 ... suffix); FilterRow/FilterColumn drop rows and
// columns; with UseColumnDataType a column whose values share one type gets that type, else it stays object.
namespace ExcelDataReader
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class ExcelDataTableConfiguration
    {
        public string EmptyColumnNamePrefix { get; set; } = "Column";
        public bool UseHeaderRow { get; set; }
        public Func<IExcelDataReader, bool> FilterRow { get; set; }
        public Func<IExcelDataReader, int, bool> FilterColumn { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        public bool UseColumnDataType { get; set; } = true;
        public Func<IExcelDataReader, int, bool> FilterSheet { get; set; }
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration = null)
        {
            if (self == null) throw new ArgumentNullException(nameof(self));
            configuration = configuration ?? new ExcelDataSetConfiguration();
            self.Reset();
            var result = new DataSet();
            int sheet = -1;
            do
            {
                sheet++;
                if (configuration.FilterSheet != null && !configuration.FilterSheet(self, sheet)) continue;
                ExcelDataTableConfiguration tableConfig = configuration.ConfigureDataTable?.Invoke(self) ?? new ExcelDataTableConfiguration();
                DataTable table = ReadTable(self, tableConfig, configuration.UseColumnDataType);
                string name = string.IsNullOrEmpty(self.Name) ? "Table" + (result.Tables.Count + 1) : self.Name;
                table.TableName = result.Tables.Contains(name) ? name + "_" + sheet : name;
                result.Tables.Add(table);
            }
            while (self.NextResult());
            result.AcceptChanges();
            return result;
        }

        private static DataTable ReadTable(IExcelDataReader reader, ExcelDataTableConfiguration config, bool useColumnDataType)
        {
            var header = new List<string>();
            var kept = new List<int>();      // source column indexes kept, in order
            var rows = new List<object[]>(); // values by source column index
            int examined = 0;                // source columns already put to FilterColumn
            bool first = true;
            while (reader.Read())
            {
                if (first && config.UseHeaderRow)
                {
                    first = false;
                    for (int i = 0; i < reader.FieldCount; i++) header.Add(Convert.ToString(reader.GetValue(i)));
                    for (; examined < header.Count; examined++) // once per column, after the header
                        if (config.FilterColumn == null || config.FilterColumn(reader, examined)) kept.Add(examined);
                    continue;
                }
                first = false;
                if (config.FilterRow != null && !config.FilterRow(reader)) continue;
                var values = new object[reader.FieldCount];
                for (int i = 0; i < values.Length; i++) values[i] = reader.GetValue(i);
                for (; examined < values.Length; examined++)
                    if (config.FilterColumn == null || config.FilterColumn(reader, examined)) kept.Add(examined);
                rows.Add(values);
            }

            var table = new DataTable();
            foreach (int i in kept)
            {
                string name = i < header.Count && !string.IsNullOrWhiteSpace(header[i]) ? header[i] : config.EmptyColumnNamePrefix + i;
                string unique = name;
                for (int n = 1; table.Columns.Contains(unique); n++) unique = name + "_" + n;
                Type type = typeof(object);
                if (useColumnDataType)
                {
                    Type[] types = rows.Select(r => i < r.Length ? r[i] : null).Where(v => v != null && !(v is DBNull)).Select(v => v.GetType()).Distinct().ToArray();
                    if (types.Length == 1) type = types[0];
                }
                table.Columns.Add(unique, type);
            }
            table.BeginLoadData();
            foreach (object[] r in rows)
                table.Rows.Add(kept.Select(i => i < r.Length && r[i] != null ? r[i] : DBNull.Value).ToArray());
            table.EndLoadData();
            return table;
        }
    }
}

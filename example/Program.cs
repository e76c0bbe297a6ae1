// A short example host: it does the host program's part for DTSeriesProvider and no more.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassDefine;

namespace DTSeries.Example
{
    /// <summary>
    /// The data sources: one CSV file each, named by its file name without extension.
    /// </summary>
    class CsvSourceManager : IDataSourceManager
    {
        private readonly Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();

        public event QueryDataDelegate QueryDataEvent;

        /// <summary>
        /// A BindingSource over the source's table; one with no DataSource for a name not held.
        /// </summary>
        public object GetDataSource(string name)
        {
            DataTable table;
            tables.TryGetValue(name, out table);
            return new BindingSource { DataSource = table };
        }

        /// <summary>
        /// Reads the file (the first line names the columns, each further line is a row of text
        /// cells) and raises QueryDataEvent for its source.
        /// </summary>
        public void Load(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            string[] lines = File.ReadAllLines(file).Where(line => line.Trim() != "").ToArray();
            DataTable table = new DataTable(name);
            foreach (string column in lines[0].Split(','))
                table.Columns.Add(column);
            foreach (string line in lines.Skip(1))
                table.Rows.Add(line.Split(','));
            tables[name] = table;
            if (QueryDataEvent != null)
                QueryDataEvent(this, new QueryDataEventArgs(name));
        }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            CsvSourceManager manager = new CsvSourceManager();
            foreach (string file in args)
                manager.Load(file);

            Form form = new Form { Text = "DTSeries", Width = 1300, Height = 800 };
            Panel container = new Panel { Dock = DockStyle.Fill };
            Button query = new Button { Text = "查询", Dock = DockStyle.Top };
            query.Click += (sender, e) =>
            {
                foreach (string file in args)
                    manager.Load(file);
            };
            form.Controls.Add(container);
            form.Controls.Add(query);

            DTSeriesProvider provider = new DTSeriesProvider();
            provider.SetPropertyValue("datasourcemanager", manager);
            provider.SetPropertyValue("sjyid", string.Join(",", args.Select(Path.GetFileNameWithoutExtension)));
            provider.SetContainer(container);
            Console.WriteLine(provider.Initialize(""));
            Application.Run(form);
        }
    }
}

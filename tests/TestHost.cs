/*
 * Supplies what the tests need around the provider and the charts. A source manager hands out
 * tables by name and raises the re-query event, and fixed text tables span five monthly dates. It
 * also gives a shown container, capture of standard error, a walk over nested controls and menus,
 * and a way to act on a modal dialog while it blocks. Tests run one at a time, since they share
 * Console.Error and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassDefine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DTSeries.Tests
{
    /// <summary>
    /// The host's part in the tests: the data sources by name and the re-query event.
    /// </summary>
    class TestSourceManager : IDataSourceManager
    {
        public readonly Dictionary<string, DataTable> Tables = new Dictionary<string, DataTable>();

        public event QueryDataDelegate QueryDataEvent;

        public object GetDataSource(string name)
        {
            DataTable table;
            // A name with no table leaves table null, so the BindingSource wraps null rather than
            // failing here.
            Tables.TryGetValue(name, out table);
            return new BindingSource { DataSource = table };
        }

        public void Query(string name)
        {
            // The event is raised without a null check, so a handler must be attached first or
            // this throws NullReferenceException.
            QueryDataEvent(this, new QueryDataEventArgs(name));
        }
    }

    static class TestHost
    {
        /// <summary>
        /// The first of each month from January to May 2020; the rows of every table follow this
        /// order.
        /// </summary>
        public static readonly DateTime[] Dates =
        {
            new DateTime(2020, 1, 1), new DateTime(2020, 2, 1), new DateTime(2020, 3, 1), new DateTime(2020, 4, 1), new DateTime(2020, 5, 1)
        };

        /// <summary>
        /// A table of text cells with a 日期 column and the given columns; cell (row, column) is
        /// the value that make gives.
        /// </summary>
        public static DataTable Table(string[] columns, Func<int, int, object> make)
        {
            DataTable table = new DataTable();
            table.Columns.Add("日期");
            foreach (string column in columns)
                table.Columns.Add(column);
            for (int r = 0; r < Dates.Length; r++)
            {
                DataRow row = table.NewRow();
                // Dates go in as yyyy-MM-dd text, such as 2020-01-01 for row 0.
                row[0] = Dates[r].ToString("yyyy-MM-dd");
                for (int c = 0; c < columns.Length; c++)
                    row[c + 1] = make(r, c);
                table.Rows.Add(row);
            }
            return table;
        }

        public static DataTable Left()
        {
            // Cell (r, c) is L, r, c, such as L12 for row 1 of 注水|日注.
            return Table(new[] { "井|井号", "井|层位", "注水|日注" }, (r, c) => "L" + r + c);
        }

        public static DataTable Right()
        {
            return Table(new[] { "产液|日产", "含水|含水率" }, (r, c) => "R" + r + c);
        }

        public static DataTable Curve(int offset)
        {
            // Cell (r, c) is r × 10 + c + offset as text, such as 31 for row 3 of b with offset 0.
            return Table(new[] { "a", "b", "c", "d" }, (r, c) => (r * 10 + c + offset).ToString());
        }

        public static TestSourceManager Sources(DataTable curve)
        {
            TestSourceManager manager = new TestSourceManager();
            manager.Tables["left"] = Left();
            manager.Tables["right"] = Right();
            manager.Tables["curve"] = curve;
            return manager;
        }

        public static DTSeriesProvider Provider(IDataSourceManager manager, string sjyid, Control container)
        {
            DTSeriesProvider provider = new DTSeriesProvider();
            provider.SetPropertyValue("datasourcemanager", manager);
            // sjyid takes the comma-separated source names.
            provider.SetPropertyValue("sjyid", sjyid);
            provider.SetContainer(container);
            return provider;
        }

        /// <summary>
        /// A shown form whose panel is the container, so that the controls in it are laid out.
        /// </summary>
        public static Panel Container()
        {
            Form form = new Form { Width = 1400, Height = 900 };
            Panel panel = new Panel { Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            form.Show();
            return panel;
        }

        /// <summary>
        /// What the action writes to standard error, where the message boxes write.
        /// </summary>
        public static string Errors(Action action)
        {
            StringWriter writer = new StringWriter();
            TextWriter old = Console.Error;
            // The writer is swapped for the action only: finally puts the old one back even when
            // the action throws, and then the exception goes on and the captured text is not
            // returned.
            Console.SetError(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetError(old);
            }
            return writer.ToString();
        }

        public static IEnumerable<Control> All(Control control)
        {
            // Depth first: each child comes before its own children.
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        public static ToolStripItem MenuItem(TJT tjt, params string[] path)
        {
            // The walk starts at the first item of the TJT's context menu, and each name picks a
            // drop-down item by its text; First throws when none matches.
            ToolStripItem item = tjt.ContextMenuStrip.Items[0];
            foreach (string name in path)
                item = ((ToolStripMenuItem)item).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == name);
            return item;
        }

        /// <summary>
        /// Runs open, which shows a modal dialog, and acts on the dialog once it is up.
        /// </summary>
        public static void WhileModal(Action open, Action<Form> act)
        {
            Exception failure = null;
            // A Windows Forms timer, whose ticks run on the UI thread inside the modal dialog's
            // message loop while open is still blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Ticks pass until some open form is modal.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // Stopped first so that act runs only once.
                timer.Stop();
                try
                {
                    act(dialog);
                }
                catch (Exception ex)
                {
                    // Kept, not thrown, since an exception here would surface in the dialog's
                    // message loop; it is thrown once open returns.
                    failure = ex;
                }
                // Closed if act left it open, so that open can return.
                if (dialog.Visible)
                    dialog.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null)
                throw failure;
        }
    }
}

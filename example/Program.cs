/*
 * Loads the plug-in assembly beside the executable and creates each IPluginEx type in it. For each
 * one it reports a file-name mismatch, exits with 1 when the user lacks the right, and otherwise
 * prints the plug-in's caption. It then shows BandGridForm, filled from a tab-separated file when
 * a path is passed, and returns 0 once the window closes.
 */
namespace Torvoza.Plugin.Example
{
    using PluginManager;
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Plays the host's plug-in manager, then the plug-in's module opening the detail window with
    /// the goods in a tab-separated file.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Torvoza.Plugin.UpdatesPurchasePrice.dll");
            foreach (Type type in Assembly.LoadFrom(file).GetTypes().Where(t => typeof(IPluginEx).IsAssignableFrom(t)))
            {
                IPluginEx plugin = (IPluginEx)Activator.CreateInstance(type);
                // The cast throws if a plug-in type does not also implement
                // IPluginCheckDataBySetting.
                IPluginCheckDataBySetting setting = (IPluginCheckDataBySetting)plugin;
                // A mismatch is only reported, and the plug-in still goes on to the rights check.
                if (setting.PluginFileName() != Path.GetFileName(file))
                {
                    Console.Error.WriteLine("Error: " + type + " names the file " + setting.PluginFileName());
                }
                if (!plugin.IsHaveRight())
                {
                    Console.WriteLine("The user lacks the right " + setting.MappingID);
                    return 1;
                }
                Console.WriteLine(plugin.GetText());
            }
            BandGridForm form = new BandGridForm();
            if (args.Length > 0)
            {
                string[] lines = File.ReadAllLines(args[0]);
                DataTable table = new DataTable();
                // The first line names the columns and each later line gives one row, so
                // "ID<tab>Price" then "R1<tab>1.5" yields columns ID and Price with one row; an
                // empty file fails at lines[0].
                foreach (string name in lines[0].Split('\t'))
                {
                    table.Columns.Add(name);
                }
                foreach (string line in lines.Skip(1))
                {
                    table.Rows.Add(line.Split('\t'));
                }
                form.bandGridControl1.DataSource = table;
            }
            Application.Run(form);
            return 0;
        }
    }
}

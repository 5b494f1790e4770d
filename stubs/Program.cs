// Stand-in for ArcMap: loads the add-in that Config.esriaddinx describes and clicks its buttons.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Desktop.AddIns;

namespace ArcMap
{
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : AppDomain.CurrentDomain.BaseDirectory;
            XElement config = XElement.Load(Path.Combine(folder, "Config.esriaddinx"));
            XNamespace ns = config.Name.Namespace;
            Console.WriteLine("Add-in: " + config.Element(ns + "Name").Value + " " + config.Element(ns + "Version").Value);

            XElement addIn = config.Element(ns + "AddIn");
            Assembly library = Assembly.LoadFrom(Path.Combine(folder, (string)addIn.Attribute("library")));
            Type[] types;
            try
            {
                types = library.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Types that can't load here (the WPF window) are null; the others are usable.
                types = ex.Types.Where(t => t != null).ToArray();
            }

            Type startup = types.First(t => t.IsDefined(typeof(StartupObjectAttribute), false));
            AddInEntryPoint entryPoint = (AddInEntryPoint)Activator.CreateInstance(startup);
            Console.WriteLine("Initialize: " + entryPoint.HostInitialize(new MxApplicationClass()));

            // Each button in the configuration is created and clicked once in turn, with no user
            // action, whereas ArcMap clicks a button only when the user does.
            foreach (XElement buttonConfig in addIn.Descendants(ns + "Button"))
            {
                string className = (string)addIn.Attribute("namespace") + "." + (string)buttonConfig.Attribute("class");
                try
                {
                    Button button = (Button)Activator.CreateInstance(types.First(t => t.FullName == className));
                    button.HostClick();
                    Console.WriteLine(buttonConfig.Attribute("id").Value + ": clicked");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(buttonConfig.Attribute("id").Value + ": " + ex.Message);
                }
            }
        }
    }
}

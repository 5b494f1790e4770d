/*
 * Tests of the add-in's startup and its configuration. The first test initializes startup objects
 * with stub ArcMap applications and checks that the static hooks on ArcMap point at the first hook
 * given, and that Shutdown clears them. The second reads Config.esriaddinx and checks that its
 * IDs, version, library file and button class match the compiled assembly, which is how
 * stubs/Program.cs finds and loads the add-in.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using ESRI.ArcGIS.ArcMapUI;
using LegendGenerator.Internal;
using Xunit;

namespace LegendGenerator.Tests
{
    public class AddInTests
    {
        [Fact]
        public void StartupObjectKeepsTheHooksThatArcMapReads()
        {
            MxApplicationClass first = new MxApplicationClass();
            AddInStartupObject startup = new AddInStartupObject();
            Assert.True(startup.HostInitialize(first));
            // A second startup object, initialized while the first is still live, must report
            // false, and GetThis must still give the first one.
            Assert.False(new AddInStartupObject().HostInitialize(new MxApplicationClass()));
            Assert.Same(startup, AddInStartupObject.GetThis());

            // Every hook, including Events, must be the application, or its document, that was
            // passed to the first HostInitialize.
            Assert.Same(first, ArcMap.Application);
            Assert.Same(first, ArcMap.ThisApplication);
            Assert.Same(first, ArcMap.DockableWindowManager);
            Assert.Same(first.Document, ArcMap.Document);
            Assert.Same(first.Document, ArcMap.Events);

            // Shutdown is protected, so the test reaches it by reflection; afterwards both GetThis
            // and GetHook must give null again.
            typeof(AddInStartupObject).GetMethod("Shutdown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(startup, null);
            Assert.Null(AddInStartupObject.GetThis());
            Assert.Null(AddInStartupObject.GetHook<IMxApplication>());
        }

        [Fact]
        public void ConfigurationRegistersTheAddInAndItsButton()
        {
            // The relative path is resolved against the working directory, so the configuration
            // file has to sit beside the test output.
            XElement config = XElement.Load("Config.esriaddinx");
            XNamespace ns = config.Name.Namespace;
            Assert.Equal(ThisAddIn.AddInID, config.Element(ns + "AddInID").Value);
            Assert.Equal(ThisAddIn.Version, config.Element(ns + "Version").Value);

            XElement addIn = config.Element(ns + "AddIn");
            Assembly library = typeof(AddInStartupObject).Assembly;
            // The library attribute must be the bare file name of the assembly, because the host
            // combines it with the add-in folder to load it.
            Assert.Equal(Path.GetFileName(library.Location), addIn.Attribute("library").Value);
            XElement button = addIn.Element(ns + "ArcMap").Element(ns + "Commands").Element(ns + "Button");
            Assert.Equal(ThisAddIn.IDs.LegendGeneratorButton, button.Attribute("id").Value);
            // The namespace attribute and the button's class attribute, joined with a dot, must
            // name the button type, the same way the host builds the name it looks up.
            Assert.Equal(typeof(LegendGeneratorButton), library.GetType(addIn.Attribute("namespace").Value + "." + button.Attribute("class").Value));
        }
    }
}

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

namespace LegendGenerator
{
    /// <summary>
    /// Helper class to provide access to common characteristics of ArcMap document
    /// at runtime
    /// </summary>
    static class ArcMap
    {
        /// <summary>
        /// Cached after the first lookup that finds an IMxApplication hook; while no hook is
        /// registered it stays null and is looked up again on each access.
        /// </summary>
        static IApplication s_app = null;
        static IDocumentEvents_Event s_docEvent;

        /// <summary>
        /// Returns the IApplication reference for ArcMap 
        /// </summary>
        static public IApplication Application
        {
            get
            {
                if (s_app == null)
                    s_app = (Internal.AddInStartupObject.GetHook<IMxApplication>() as IApplication);
                return s_app;
            }
        }

        /// <summary>
        /// Returns the IMxDocument reference for the current document being edited in ArcMap
        /// </summary>
        static public IMxDocument Document
        {
            get
            {
                // Null when no hook is registered yet, so callers of Document must handle null.
                if (Application != null)
                    return Application.Document as IMxDocument;
                else
                    return null;
            }
        }

        /// <summary>
        /// Property returns the active application instance (if it exists) as an IMxApplication
        /// </summary>

        static public IMxApplication ThisApplication
        {
            get
            {
                return Application as IMxApplication;
            }
        }

        /// <summary>
        /// Returns the dockable window manager for the current application instance.  The dockable
        /// window manager handles the displaying of dockable windows in applications
        /// </summary>
        static public IDockableWindowManager DockableWindowManager
        {
            get
            {
                // Cast of the application itself; null if the application does not implement the
                // interface.
                return Application as IDockableWindowManager;
            }
        }

        /// <summary>
        /// Property returns the IDocumentEventsEvents interface to be used for manager document and mxdoc events.
        /// </summary>

        static public IDocumentEvents_Event Events
        {
            get 
            {
                // Re-read on every access, so the result always follows the current document
                // rather than the one seen first.
                s_docEvent = Document as IDocumentEvents_Event;
                return s_docEvent;
            }
        }
    }
}

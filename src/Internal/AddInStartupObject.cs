using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Desktop.AddIns;

namespace LegendGenerator.Internal
{
    /// <summary>
    /// The default AddIn entry point - managing the hooks of the host application instances.
    /// The StartupObjectAttribute tells AddInManager that this class is a singleton.
    /// </summary>
    [ESRI.ArcGIS.Desktop.AddIns.StartupObjectAttribute]
    [DebuggerNonUserCode]
    public sealed class AddInStartupObject : ESRI.ArcGIS.Desktop.AddIns.AddInEntryPoint
    {
        private static AddInStartupObject _sAddInHostManager; 
        private List<object> m_addinHooks = null;

        /// <summary>
        /// Called when ArcMap first creates AddInStartupObject (the class containing AddIn management objects)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AddInStartupObject()
        {
        }

        /// <summary>
        /// Registers the hook of a host application instance.
        /// Returns true only for the first instance, which becomes the singleton.
        /// </summary>
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool Initialize(object hook)
        {
            // Only the first instance to initialize becomes the shared manager; later instances
            // only add their hook to it.
            bool isFirstHook = false;
            if (_sAddInHostManager == null)
            {
                _sAddInHostManager = this;
                // The list lives on the singleton, so hooks from later instances go into the first
                // instance's list.
                m_addinHooks = new List<object>();
                m_addinHooks.Add(hook);
                isFirstHook = true;
            }
            else if ( ! _sAddInHostManager.m_addinHooks.Contains(hook))
               _sAddInHostManager.m_addinHooks.Add(hook);
            return isFirstHook;
        }
        /// <summary>
        /// Releases the singleton and its registered hooks.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        protected override void Shutdown()
        {
            // Clearing the singleton makes GetHook return null until another instance initializes.
            _sAddInHostManager = null;
            m_addinHooks = null;
        }
        /// <summary>
        /// Internal utility to retrieve the first registered hook of the requested type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        internal static T GetHook<T>() where T : class
        {
            if (_sAddInHostManager != null)
            {
               // Returns the earliest registered hook of type T; order follows registration.
               foreach (object h in _sAddInHostManager.m_addinHooks)
                  if (h is T)
                      return h as T;
            }
            // Null before initialization or after shutdown, or when no hook matches T.
            return null;
        }
        public static AddInStartupObject GetThis()
        {
            return _sAddInHostManager;
        }
    }

}

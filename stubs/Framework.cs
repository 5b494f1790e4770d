// Stand-in for ArcGIS Desktop's Framework, ArcMapUI and add-in types: only the members the add-in calls.
using System;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;

namespace ESRI.ArcGIS.Framework
{
    public interface IDocument
    {
    }

    public interface ICommandItem
    {
    }

    public interface IDockableWindowManager
    {
    }

    public interface IApplication
    {
        IDocument Document { get; }
        int hWnd { get; }
        ICommandItem CurrentTool { get; set; }
    }
}

namespace ESRI.ArcGIS.ArcMapUI
{
    public interface IMxApplication
    {
    }

    public interface IDocumentEvents_Event
    {
    }

    public interface IMxDocument
    {
        IPageLayout PageLayout { get; }
        IActiveView ActiveView { get; }
    }

    /// <summary>
    /// The ArcMap application: its own dockable window manager, holding one document.
    /// </summary>
    public class MxApplicationClass : IApplication, IMxApplication, IDockableWindowManager
    {
        private MxDocumentClass m_document = new MxDocumentClass();

        public IDocument Document
        {
            get { return m_document; }
        }

        public int hWnd
        {
            get { return 0; }
        }

        public ICommandItem CurrentTool { get; set; }
    }

    /// <summary>
    /// An ArcMap document in layout view: its active view is its page layout.
    /// </summary>
    public class MxDocumentClass : IDocument, IMxDocument, IDocumentEvents_Event
    {
        private PageLayoutClass m_pageLayout = new PageLayoutClass();

        public IPageLayout PageLayout
        {
            get { return m_pageLayout; }
        }

        public IActiveView ActiveView
        {
            get { return m_pageLayout; }
        }
    }
}

namespace ESRI.ArcGIS.Desktop.AddIns
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
    }

    public abstract class AddInEntryPoint
    {
        protected virtual bool Initialize(object hook)
        {
            return true;
        }

        protected virtual void Shutdown()
        {
        }

        /// <summary>
        /// Called by the host when it loads the add-in.
        /// </summary>
        public bool HostInitialize(object hook)
        {
            return Initialize(hook);
        }
    }

    public abstract class Button
    {
        protected virtual void OnClick()
        {
        }

        protected virtual void OnUpdate()
        {
        }

        /// <summary>
        /// Called by the host when the user clicks the button: updates its state, then clicks it.
        /// </summary>
        public void HostClick()
        {
            OnUpdate();
            OnClick();
        }
    }
}

/*
 * Opens the legend generator WPF window from an ArcMap button as a modeless window owned by the
 * ArcMap main window, then clears the active tool. Failures are shown to the user in a message
 * box.
 */
using System;
using System.Windows;

using ESRI.ArcGIS.Framework;
using WpfLegendGeneratorForm;
using System.Windows.Forms.Integration;
using System.Windows.Interop;

namespace LegendGenerator
{
    public class LegendGeneratorButton : ESRI.ArcGIS.Desktop.AddIns.Button
    {
        private IApplication m_application;

        public LegendGeneratorButton()
        {
            // Captured once at construction; it is null if no hook was registered yet.
            m_application = ArcMap.Application;
        }

        protected override void OnClick()
        {
            try
            {
                LegendGeneratorWindow lg = new LegendGeneratorWindow(m_application);
                // Lets the WPF window receive keyboard input while ArcMap's Win32 message loop is
                // running.
                ElementHost.EnableModelessKeyboardInterop(lg);
                WindowInteropHelper helper = new WindowInteropHelper(lg);
                // Owning it by ArcMap's handle keeps the window above ArcMap.
                helper.Owner = (IntPtr)ArcMap.Application.hWnd;
                lg.Show();

                // make sure any custom tool gets reset
                ArcMap.Application.CurrentTool = null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void NewWindowThread<T, P>(Func<P, T> constructor, P param) where T : LegendGeneratorWindow
        {
            System.Threading.Thread newWindowThread = new System.Threading.Thread(() =>
            {
                T window = constructor(param);
                window.Show();
                window.Closed += (sender, e) =>
                    window.Dispatcher.InvokeShutdown();
                // Pumps this thread's messages until the Closed handler shuts the dispatcher down.
                System.Windows.Threading.Dispatcher.Run();
            });

            // WPF windows require an STA thread, set before Start.
            newWindowThread.SetApartmentState(System.Threading.ApartmentState.STA);
            newWindowThread.Start();
        }   
     
        protected override void OnUpdate()
        {
        }
    }
}

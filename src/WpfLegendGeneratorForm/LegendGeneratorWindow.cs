using System;
using System.Windows;
using System.Windows.Controls;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

namespace WpfLegendGeneratorForm
{
    /// <summary>
    /// Window that creates a map legend out of a legend table in the page layout of the document.
    /// </summary>
    public class LegendGeneratorWindow : Window
    {
        private IApplication m_application;
        private TextBox m_legendTablePath = new TextBox();

        public LegendGeneratorWindow(IApplication application)
        {
            m_application = application;
            Title = "Legend Generator";
            SizeToContent = SizeToContent.WidthAndHeight;
            m_legendTablePath.Width = 300;
            Button createButton = new Button();
            createButton.Content = "Create legend";
            createButton.Click += OnCreateClick;

            StackPanel panel = new StackPanel();
            panel.Margin = new Thickness(10);
            panel.Children.Add(new Label { Content = "Legend table (text;red;green;blue):" });
            panel.Children.Add(m_legendTablePath);
            panel.Children.Add(createButton);
            Content = panel;
        }

        private void OnCreateClick(object sender, RoutedEventArgs e)
        {
            try
            {
                LegendCreator.CreateLegend(m_application.Document as IMxDocument, m_legendTablePath.Text);
                Close();
            }
            catch (Exception ex)
            {
                // The window stays open, so the table can be mended and the legend created again.
                MessageBox.Show(ex.Message);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;

namespace WpfLegendGeneratorForm
{
    /// <summary>
    /// Creates a map legend in the page layout out of a legend table.
    /// </summary>
    public static class LegendCreator
    {
        // Page units: the legend starts near the top left of the page.
        private const double Left = 1.0;
        private const double Top = 10.0;
        private const double BoxWidth = 0.5;
        private const double BoxHeight = 0.3;
        private const double RowHeight = 0.5;
        private const double TextOffset = 1.0;

        /// <summary>
        /// Reads the legend table (semicolon separated, first line the column names, then one
        /// entry a line: text;red;green;blue) and adds a coloured box and its text for each entry,
        /// from the top of the page down. Returns the number of entries.
        /// </summary>
        public static int CreateLegend(IMxDocument document, string legendTablePath)
        {
            // Every row is read before anything is drawn, so a faulty row leaves the layout as it was.
            string[] lines = File.ReadAllLines(legendTablePath);
            List<string> texts = new List<string>();
            List<IRgbColor> colors = new List<IRgbColor>();
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] fields = lines[i].Split(';');
                if (fields.Length < 4)
                    throw new FormatException("Line " + (i + 1) + " of the legend table is not text;red;green;blue.");
                IRgbColor color = new RgbColorClass();
                color.Red = byte.Parse(fields[1]);
                color.Green = byte.Parse(fields[2]);
                color.Blue = byte.Parse(fields[3]);
                texts.Add(fields[0]);
                colors.Add(color);
            }

            IGraphicsContainer graphics = (IGraphicsContainer)document.PageLayout;
            for (int i = 0; i < texts.Count; i++)
            {
                double top = Top - i * RowHeight;
                IEnvelope envelope = new EnvelopeClass();
                envelope.PutCoords(Left, top - BoxHeight, Left + BoxWidth, top);
                IFillSymbol symbol = new SimpleFillSymbolClass();
                symbol.Color = colors[i];
                IElement box = new RectangleElementClass();
                box.Geometry = envelope;
                ((IFillShapeElement)box).Symbol = symbol;
                graphics.AddElement(box, 0);

                IPoint point = new PointClass();
                point.PutCoords(Left + BoxWidth + TextOffset, top - BoxHeight / 2);
                ITextElement text = new TextElementClass();
                text.Text = texts[i];
                ((IElement)text).Geometry = point;
                graphics.AddElement((IElement)text, 0);
            }
            document.ActiveView.Refresh();
            return texts.Count;
        }
    }
}

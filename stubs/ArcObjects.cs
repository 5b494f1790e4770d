// Stand-in for ArcObjects' Carto, Display and Geometry types: only the members the add-in calls.
using System.Collections.Generic;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geometry
{
    public interface IGeometry
    {
    }

    public interface IPoint : IGeometry
    {
        double X { get; }
        double Y { get; }
        void PutCoords(double x, double y);
    }

    public interface IEnvelope : IGeometry
    {
        double XMin { get; }
        double YMin { get; }
        double XMax { get; }
        double YMax { get; }
        void PutCoords(double xMin, double yMin, double xMax, double yMax);
    }

    public class PointClass : IPoint
    {
        public double X { get; private set; }
        public double Y { get; private set; }

        public void PutCoords(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class EnvelopeClass : IEnvelope
    {
        public double XMin { get; private set; }
        public double YMin { get; private set; }
        public double XMax { get; private set; }
        public double YMax { get; private set; }

        public void PutCoords(double xMin, double yMin, double xMax, double yMax)
        {
            XMin = xMin;
            YMin = yMin;
            XMax = xMax;
            YMax = yMax;
        }
    }
}

namespace ESRI.ArcGIS.Display
{
    public interface IColor
    {
    }

    public interface IRgbColor : IColor
    {
        int Red { get; set; }
        int Green { get; set; }
        int Blue { get; set; }
    }

    public interface IFillSymbol
    {
        IColor Color { get; set; }
    }

    public class RgbColorClass : IRgbColor
    {
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
    }

    public class SimpleFillSymbolClass : IFillSymbol
    {
        public IColor Color { get; set; }
    }
}

namespace ESRI.ArcGIS.Carto
{
    public interface IPageLayout
    {
    }

    public interface IElement
    {
        IGeometry Geometry { get; set; }
    }

    public interface ITextElement
    {
        string Text { get; set; }
    }

    public interface IFillShapeElement
    {
        IFillSymbol Symbol { get; set; }
    }

    public interface IGraphicsContainer
    {
        void AddElement(IElement element, int zOrder);
    }

    public interface IActiveView
    {
        void Refresh();
    }

    public class TextElementClass : IElement, ITextElement
    {
        public IGeometry Geometry { get; set; }
        public string Text { get; set; }
    }

    public class RectangleElementClass : IElement, IFillShapeElement
    {
        public IGeometry Geometry { get; set; }
        public IFillSymbol Symbol { get; set; }
    }

    /// <summary>
    /// The page layout: keeps the elements added to it, in order, and counts its refreshes.
    /// </summary>
    public class PageLayoutClass : IPageLayout, IGraphicsContainer, IActiveView
    {
        /// <summary>
        /// Elements and RefreshCount are not part of the ArcObjects page layout; the tests read
        /// them to see what was added and how often the view was refreshed.
        /// </summary>
        public readonly List<IElement> Elements = new List<IElement>();
        public int RefreshCount { get; private set; }

        public void AddElement(IElement element, int zOrder)
        {
            Elements.Add(element);
        }

        /// <summary>
        /// In this stub Refresh draws nothing and only counts calls, unlike ArcObjects, where it
        /// redraws the view.
        /// </summary>
        public void Refresh()
        {
            RefreshCount++;
        }
    }
}

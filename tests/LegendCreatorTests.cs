/*
 * Tests of LegendCreator.CreateLegend against the stub document, whose page layout records each
 * added element and each refresh. One test writes a two-entry table and checks the count returned,
 * the order of the elements, their colours and texts, and that the second row sits below the
 * first. The other gives a faulty second row and checks that the exception comes before any
 * element is added or any refresh is made.
 */
using System;
using System.IO;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using WpfLegendGeneratorForm;
using Xunit;

namespace LegendGenerator.Tests
{
    public class LegendCreatorTests
    {
        /// <summary>
        /// Each call writes to a new temporary file, so the tests share no table.
        /// </summary>
        private static string WriteTable(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void CreatesABoxAndATextForEachEntryFromTheTopDown()
        {
            MxDocumentClass document = new MxDocumentClass();
            // The header line is skipped, so the two data rows give a count of 2.
            Assert.Equal(2, LegendCreator.CreateLegend(document, WriteTable("Text;Red;Green;Blue\nForest;0;128;0\nWater;0;0;255\n")));

            PageLayoutClass layout = (PageLayoutClass)document.PageLayout;
            // Each entry adds its box and then its text, so Forest fills indices 0 and 1 and Water
            // fills 2 and 3.
            Assert.Equal(4, layout.Elements.Count);
            Assert.Equal(1, layout.RefreshCount);
            IRgbColor forest = (IRgbColor)((IFillShapeElement)layout.Elements[0]).Symbol.Color;
            IRgbColor water = (IRgbColor)((IFillShapeElement)layout.Elements[2]).Symbol.Color;
            Assert.Equal(new[] { 0, 128, 0 }, new[] { forest.Red, forest.Green, forest.Blue });
            Assert.Equal(new[] { 0, 0, 255 }, new[] { water.Red, water.Green, water.Blue });
            Assert.Equal("Forest", ((ITextElement)layout.Elements[1]).Text);
            Assert.Equal("Water", ((ITextElement)layout.Elements[3]).Text);
            // Forest's box spans 9.7 to 10 and Water's spans 9.2 to 9.5, so Water's top, 9.5, lies
            // at or below Forest's bottom, 9.7.
            Assert.True(((IEnvelope)layout.Elements[2].Geometry).YMax <= ((IEnvelope)layout.Elements[0].Geometry).YMin);
            // Texts sit at the middle of their boxes: 9.85 for Forest and 9.35 for Water.
            Assert.True(((IPoint)layout.Elements[3].Geometry).Y < ((IPoint)layout.Elements[1].Geometry).Y);
        }

        [Theory]
        [InlineData("Water;0;zero;255")]
        [InlineData("Water;0;0")]
        public void AFaultyRowThrowsBeforeAnythingIsDrawn(string secondRow)
        {
            MxDocumentClass document = new MxDocumentClass();
            Assert.ThrowsAny<FormatException>(() => LegendCreator.CreateLegend(document, WriteTable("Text;Red;Green;Blue\nForest;0;128;0\n" + secondRow)));
            // Although the Forest row parsed, nothing may be drawn, because every row is read
            // before drawing starts.
            Assert.Empty(((PageLayoutClass)document.PageLayout).Elements);
            Assert.Equal(0, ((PageLayoutClass)document.PageLayout).RefreshCount);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using SolvaRel.BimCore.Services.ElementProviders;
using SolvaRel.ElementExtentions.StorageClasses;
using SolvaRel.Geometry;
using SolvaRel.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using SolvaRel.GeometryAnalyzer.Models;
using SolvaRel.Revit.Extentions.Calculate.Heating;
using SolvaRel.Revit.Extentions.Common.Controls;
using SolvaRel.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers;
using SolvaRel.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses;
using SolvaRel.SmartBrowser.Mui;
using Xunit;

namespace SolvaRel.Tests
{
    public class LeafLibraryTests
    {
        [Fact]
        public void GroupFieldIsTranslatedOnlyOutsideEnglish()
        {
            Assert.Equal("Identity Data", ListViewFieldsTranslation.TranslateGroupField("Identity Data"));
            Ac.Mui.Localization.Language = "de";
            try
            {
                Assert.Equal("Identity Data.", ListViewFieldsTranslation.TranslateGroupField("Identity Data"));
                Assert.Equal("Graphics.", ListViewFieldsTranslation.TranslateGroupField("Graphics"));
                Assert.Equal("Dimensions", ListViewFieldsTranslation.TranslateGroupField("Dimensions"));
            }
            finally
            {
                Ac.Mui.Localization.Language = "en";
            }
        }

        [Fact]
        public void DefaultIndexSorterRestoresInitialOrder()
        {
            var items = new List<ListViewFieldsOrderListClass>
            {
                new ListViewFieldsOrderListClass(new ListViewItem("b"), 0, 2, true),
                new ListViewFieldsOrderListClass(new ListViewItem("a"), 1, 0, false),
                new ListViewFieldsOrderListClass(new ListViewItem("c"), 2, 1, true),
            };
            items.Sort(new ListViewItemSorterForDefaultIndexes());
            Assert.Equal(new[] { "a", "c", "b" }, items.Select(i => i.clone.Text));
        }

        [Fact]
        public void SortMarkPlaceholdersAreRecognisedByExactUid()
        {
            Assert.True(AdditionalCalculatedParamInfoUtils.ConstructByConfigurationParamInfo().Uid.IsByConfigParam());
            Assert.True(AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParamInfo().Uid.IsCreateSharedParamGuid());
            var virtualInfo = AdditionalCalculatedParamInfoUtils.ConstructCreateSharedParamParameterInfo();
            Assert.True(virtualInfo.Uid.IsCreateSharedParamGuid());
            Assert.Equal("<Create New Shared Parameter>", virtualInfo.Name);
            var sortMark = AdditionalCalculatedParamInfoUtils.ConstructSortMarkNumberParameterData();
            Assert.True(sortMark.Uid.IsCalculatedSortMarkParamGuid());
            Assert.Equal("Sort Mark Number", sortMark.Name);
            Assert.False(AdditionalCalculatedParamInfoUtils.CalculatedSortMarkParamGuid.ToLowerInvariant().IsCalculatedSortMarkParamGuid());
            Assert.False(((string)null).IsByConfigParam());
        }

        [Fact]
        public void RadiatorAndSortMarkItemsFormatTheirValues()
        {
            var doc = new Document();
            var symbol = new FamilySymbol(new Family(doc, "Radiator", null), "600", null);
            Assert.Equal($"symbolId={symbol.Id};Power=1500;Length=600", new RadiatorSymbolInfo(symbol, 1500, 600).ToString());
            Assert.Equal("CurrentMark : A1, New Mark : , Sort Mark Id : 3, Last Sort Mark Id : , Calculated Index : , Last Calculated Index : ",
                new SortMarkViewItem { CurrentMark = "A1", SortMarkId = "3" }.ToString());
        }

        [Fact]
        public void ElementsProviderOfTypeReturnsOnlyThatClass()
        {
            var doc = new Document();
            var family = new Family(doc, "Door", null);
            var symbol = new FamilySymbol(family, "900", null);
            var instance = new FamilyInstance(symbol, new XYZ(0, 0, 0), null);
            Assert.Equal(new Element[] { symbol }, new ElementsProviderOfType(typeof(FamilySymbol)).Provide(doc));
            Assert.Equal(new Element[] { instance }, new ElementsProviderOfType(typeof(FamilyInstance)).Provide(doc));
        }

        [Fact]
        public void InsertedElementDataDeletesOnlyTheFirstMatch()
        {
            var doc = new Document();
            Element source = new Element(doc, "source", null), inserted = new Element(doc, "inserted", null);
            var data = new InsertedElementData();
            data.AddItem(source, inserted);
            data.AddItem(source, inserted);
            data.Items = null;
            data.AddItem(source, inserted);
            data.AddItem(source, inserted);
            data.Delete(inserted);
            Assert.Single(data.Items);
            Assert.Same(source, data.Items[0].RelatedElement);
        }

        [Fact]
        public void LineComparerDropsRepeatedAndReversedLines()
        {
            XYZ a = new XYZ(0, 0, 0), b = new XYZ(1, 2, 0), c = new XYZ(5, 5, 0);
            var lines = new[] { Line.CreateBound(a, b), Line.CreateBound(a, b), Line.CreateBound(b, a), Line.CreateBound(a, c) };
            Assert.Equal(2, lines.Distinct(new LineComparer()).Count());
        }

        [Fact]
        public void SmartBrowserMuiFallsBackToItsDefault()
        {
            Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchCode", "fallback"));
            Assert.Equal("", SmartBrowserMui.GetString("noSuchCode"));
        }

        [Fact]
        public void EmptyCutsPrecollectorHandsBackTheSameList()
        {
            var collector = new CutsPrecollectorEmpty();
            var first = collector.CollectPossibleCuts(null, new List<FaceInfo>());
            first.Add(new CutInfo());
            Assert.Same(first, collector.CollectPossibleCuts(null, null));
            Assert.Single(collector.Cuts);
        }
    }
}

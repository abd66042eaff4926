/*
 * Checks where the shell places its regions in its TableLayoutPanel. One test has the example
 * class filter module copied into the Modules folder and the other has none of the optional
 * modules, which changes the results region's cell and span.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IXVANOR.Mapping.Tool.DataContracts.Models;
using Xunit;

namespace IXVANOR.Cam.GenericCamUI.Tests
{
    public class LayoutTests
    {
        private static TableLayoutPanel Table(HostForm hostForm)
        {
            // Single throws unless the host form holds exactly one Shell and that shell holds
            // exactly one TableLayoutPanel.
            return hostForm.Controls.OfType<Shell>().Single().Controls.OfType<TableLayoutPanel>().Single();
        }

        [Fact]
        public void AClassFilterModuleInTheFolderIsInitializedAndKeepsTheClassFilterRegion()
        {
            var hostForm = new HostForm();
            var bootstrapper = new PluginFolder(true).Start(hostForm);
            var importedTools = new List<int>();
            // A single import records 1 and a batch records its count, so the list shows both the
            // kind and the size of each import.
            bootstrapper.ImportHandler = tool => { importedTools.Add(1); return true; };
            bootstrapper.ImportSelectedToolsAtOnceHandler = tools => { importedTools.Add(tools.Count); return true; };

            // The example module imports one tool and then two when a tool class is selected.
            bootstrapper.SetSelectedToolClass("Drills");

            Assert.Equal(new[] { 1, 2 }, importedTools);
            var table = Table(hostForm);
            Assert.Null(table.Controls["ParameterFilterRegion"]);
            // The class filter region takes two rows, while no parameter filter region is added.
            Assert.Equal(2, table.GetRowSpan(table.Controls["ClassFilterRegion"]));
            // Without tool details and drawing, the results take their columns.
            Assert.Null(table.Controls["ToolDetailsRegion"]);
            Assert.Null(table.Controls["DrawingRegion"]);
            // Cell positions are given as column then row. The results start at column 2, one
            // column further right than without the class filter, and span two columns.
            Assert.Equal(new TableLayoutPanelCellPosition(2, 0), table.GetCellPosition(table.Controls["ResultsRegion"]));
            Assert.Equal(2, table.GetColumnSpan(table.Controls["ResultsRegion"]));
        }

        [Fact]
        public void WithoutTheFourModulesTheResultsSpanTheirColumns()
        {
            var hostForm = new HostForm();
            new PluginFolder(false).Start(hostForm);

            var table = Table(hostForm);
            foreach (var region in new[] { "ClassFilterRegion", "ParameterFilterRegion", "ToolDetailsRegion", "DrawingRegion" })
            {
                Assert.Null(table.Controls[region]);
            }

            var results = table.Controls["ResultsRegion"];
            // With no class filter, the results start at column 1 and span three columns and both
            // rows, one column more than above.
            Assert.Equal(new TableLayoutPanelCellPosition(1, 0), table.GetCellPosition(results));
            Assert.Equal(3, table.GetColumnSpan(results));
            Assert.Equal(2, table.GetRowSpan(results));
        }
    }
}

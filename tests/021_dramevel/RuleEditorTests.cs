using BiControls.Models;
using BiExcelBase.ViewModels;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.pioneer.core.models;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// The rules of the table design as the rule editor shows them: a formula that a user puts on
    /// a data cell of a crosstab, listed with its definition. The editor's own list fills through
    /// the user interface's dispatcher, which does not run here; its rules are built the same way.
    /// </summary>
    public class RuleEditorTests
    {
        static RuleEditorTests()
        {
            new LoggingInitialization().SetupLogging("BiExcelBaseTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        [Fact]
        public void AFormulaOnADataCellIsListedWithItsDefinitionAndKeepsItsLocation()
        {
            ICrDataProvider dp = WorkbookWithCsvSource.Open(new FakeWorkbook(), "DS_1", "Region");
            ITableDesignManager tableDesign = ((IModuleManager)dp.CrQueryView.QueryView.getModuleManager()).getTableDesignManager();
            ITableDesignSemanticPoint dataCell = tableDesign.getAddressManager().getPoint(1, 1, true);
            ITableDesignOperationFormula operation = tableDesign.getFormulaManager().createNonExpandingFormula(dataCell, "2*3", new java.util.ArrayList());

            var rule = new FormulaRule(operation, operation.getSubType().getGroup(), tableDesign, dp.CrQueryView.QueryView) { IsActive = true, IsPresent = true };
            var formulaView = new FormulaViewModel { FormulaRule = rule };

            Assert.Equal("2 * 3", rule.Definition);
            Assert.True(rule.IsPlanningDataCellFormula);
            Assert.False(formulaView.ChangeLocationCommand.CanExecute(null));
        }

        [Fact]
        public void AFormulaWithACompoundComparisonIsListedWithTheOperatorWhole()
        {
            ICrDataProvider dp = WorkbookWithCsvSource.Open(new FakeWorkbook(), "DS_1", "Region");
            ITableDesignManager tableDesign = ((IModuleManager)dp.CrQueryView.QueryView.getModuleManager()).getTableDesignManager();
            ITableDesignSemanticPoint dataCell = tableDesign.getAddressManager().getPoint(1, 1, true);
            ITableDesignOperationFormula operation = tableDesign.getFormulaManager().createNonExpandingFormula(dataCell, "2<=3", new java.util.ArrayList());

            var rule = new FormulaRule(operation, operation.getSubType().getGroup(), tableDesign, dp.CrQueryView.QueryView);

            Assert.Equal("2 <= 3", rule.Definition);
        }
    }
}

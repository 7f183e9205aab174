using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.conditions;
using dramevel.ip.bi.pioneer.controls.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.selector;
using Xunit;

namespace Program.Tests.BiControls
{
    /// <summary>
    /// The rule lists of the condition and exception editors: the rule being edited and a rule
    /// that was just added.
    /// </summary>
    public class RuleControlsTests
    {
        private sealed class CommandManager : CoCommandManager
        {
        }

        /// <summary>
        /// The add command of the exception's rules. The command base also subscribes to the
        /// framework-wide DisableAll event through WPF's weak event manager, which does not load
        /// under Mono; the processor does not use it.
        /// </summary>
        [Serializable]
        private sealed class AddRule : CnCommandExceptionAddRule
        {
            public AddRule(CoCommandProcessor processor) : base(processor)
            {
            }

            protected override void Init(string name, int iconId, string text)
            {
                Name = name;
                Text = text;
                IconId = iconId;
            }

            protected override void Dispose(bool disposing)
            {
            }
        }

        /// <summary>
        /// The command that opens a rule's editor, without the DisableAll event as above, and
        /// enabled, as the rules' edit buttons run it.
        /// </summary>
        [Serializable]
        private sealed class EditRule : CnExceptionRuleControl.CnExceptionRulesEditControlAddCommand
        {
            public EditRule(CoCommandProcessor processor) : base(processor)
            {
            }

            public override void UpdateVisibleState(bool force)
            {
                SetVisibility(true, true, force);
            }

            protected override void Init(string name, int iconId, string text)
            {
                Name = name;
                Text = text;
                IconId = iconId;
            }

            protected override void Dispose(bool disposing)
            {
            }
        }

        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));

        [Fact]
        public void TheRuleOfASimpleConditionOpenedForEditingShowsItsOperatorAndOperands()
        {
            ControlsSession.OpenQuery();
            var condition = new CrValueBasedCondition();
            condition.Rules.Add(new CrConditionRule
            {
                Operator = CrNumberOperatorConstants.Between,
                Operand1 = new CrDoubleOperand { DoubleValue = 5 },
                Operand2 = new CrDoubleOperand { DoubleValue = 10 },
                Condition = condition,
            });
            var rules = new CnConditionRulesControl();

            rules.Init(condition, false);

            // The rule is edited in place from the boxes the control shows for it.
            CrConditionRule shown = rules.CreateDraftConditionRule();
            Assert.Equal(CrNumberOperatorConstants.Between, shown.Operator);
            Assert.Equal(5, shown.Operand1.DoubleValue);
            Assert.Equal(10, shown.Operand2.DoubleValue);
            Assert.True(rules.AddRuleButtonEnabled());
        }

        [Fact]
        public void ANewExceptionRuleOpensInItsEditor()
        {
            ControlsSession.OpenQuery();
            var processor = new CommandManager().MainCommandProcessor;
            // Shown with status symbols: the colours of the levels are the spreadsheet's.
            var exception = new CrRulesBasedException();
            exception.FormatType.ExceptionFormatTypeValue = CreExceptionFormatType.StatusSymbol;
            var rules = new CnExceptionRulesControl { ControlCommandProcessor = processor };
            processor.AddCommand(new AddRule(processor));
            processor.AddCommand(new EditRule(processor));
            processor.EndInit();
            processor.ProcessingFinished += rules.ProcessingFinishedHandler;
            rules.Init(exception, false);

            using (var form = new Form())
            {
                form.Controls.Add(rules);
                form.Show();
                rules.Controls.OfType<CnButton>().Single().PerformClick();

                CrExceptionRule rule = Assert.Single(exception.Rules);
                Assert.Same(exception, rule.Exception);
                CnExceptionRuleEditControl editor = Descendants(rules).OfType<CnExceptionRuleEditControl>().Single();
                Assert.Equal(rule.Operator.NumberOperator, editor.OperatorDefinitionCombo.NumberOperator);
                Assert.Equal(rule.Level.Level, editor.LevelDefinitionControl.Level);
                Assert.Equal("0", editor.Oprnd1DefinitionTextBox);
            }
        }

        [Fact]
        public void AnOperandBoxGivenTheNumberFormatOfACultureReadsANumberWithThatCulturesDecimalSeparator()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var operand = new CnTextBoxDouble { NumberFormat = CultureInfo.GetCultureInfo("de-DE").NumberFormat, Text = "1,5" };

                Assert.True(operand.IsValid);
                Assert.Equal(1.5, operand.Value);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}

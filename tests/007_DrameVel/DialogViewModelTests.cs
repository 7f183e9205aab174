/*
 * Exercises the dialog view models' commands without a window. Each test executes one command and
 * checks the resulting dialog result, close request or cancel event. The constructor installs a
 * design-time translation adapter in the shared static LocalisationGlobals.CofTexts, which every
 * test instance overwrites.
 */
using DrameVel.Cof.FrameworkExt.UI.ViewModels;
using DrameVel.Cof.Interfaces.Localisation;
using Xunit;

namespace Program.Tests.FrameworkExt
{
    public class DialogViewModelTests
    {
        public DialogViewModelTests()
        {
            // xUnit creates a new instance of the class for each test, so this assignment runs
            // before every test and replaces any adapter that another test class left in the
            // static.
            LocalisationGlobals.CofTexts = new DesignXmlTranslationServiceAdapter();
        }

        [Fact]
        public void InfoDialogReportsATickedCheckBoxAndAsksToClose()
        {
            var viewModel = new InfoDialogViewModel { CheckBoxText = "Do not show again", CheckBoxChecked = true };
            // Counts RequestClose raises, so the test can tell one request from none or several.
            int closeRequests = 0;
            viewModel.RequestClose += (s, e) => closeRequests++;

            viewModel.OkButtonCommand.Execute(null);

            Assert.True(viewModel.DialogResult);
            Assert.Equal(1, closeRequests);
        }

        [Fact]
        public void InfoDialogWithoutCheckBoxTextReportsFalseEvenWhenChecked()
        {
            // With no CheckBoxText, the tick alone is expected to give false, and the close
            // command is expected to be disabled afterwards.
            var viewModel = new InfoDialogViewModel { CheckBoxChecked = true };

            viewModel.OkButtonCommand.Execute(null);

            Assert.False(viewModel.DialogResult);
            Assert.False(viewModel.CloseCommand.CanExecute(null));
        }

        [Fact]
        public void CancelWithoutATokenSourceStillReportsTheCancelSoTheDialogCloses()
        {
            // With both arguments null, Cancel is expected to stay executable and to raise
            // Cancelled once even without a token source.
            using (var viewModel = new CancelDialogViewModel(null, null))
            {
                int cancels = 0;
                viewModel.Cancelled += (s, token) => cancels++;

                Assert.True(viewModel.CancelCommand.CanExecute(null));
                viewModel.CancelCommand.Execute(null);

                Assert.Equal(1, cancels);
            }
        }
    }
}

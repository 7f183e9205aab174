/*
 * Records a profiling run on a thread of its own, turns the listener's root node into an XML
 * report, and checks that report, the profiling list's view model and the HTML made from the
 * report by the resource's XSL style sheet. CoreStart.Run only forces CoreStart's static
 * constructor, which sets up logging, configuration and texts once per process before any service
 * or view model is used. ProfileOneStep nests an RFC measurement inside a command measurement.
 * Report converts the resulting node tree, and the facts read the report with XPath.
 */
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Xsl;
using dramevel.ip.bi.pioneer.controls.Statistics.ResultToRepresentationConverters;
using DrameVel.Cof.Core.Profiling;
using DrameVel.Cof.CoreExt.UI.ClientProfiling.ViewModels;
using DrameVel.Cof.Framework.Configuration;
using DrameVel.Cof.Interfaces.Profiling;
using Xunit;

namespace Program.Tests.CoreExt
{
    public class ClientProfilingReportTests
    {
        /// <summary>
        /// xunit builds a new instance for each fact, so each fact passes through Run before it
        /// touches a view model.
        /// </summary>
        public ClientProfilingReportTests()
        {
            CoreStart.Run();
        }

        /// <summary>
        /// Records one command with an RFC call inside it, as the profiling service and its
        /// default listener do while the add-in runs.
        /// </summary>
        private static IListenerNode ProfileOneStep(string rfcMessage = "RFC: BICS_GET_RESULT (Q7X, 100) Bytes sent/rec 120/4500 ms")
        {
            // The static helper calls Run itself so it does not depend on the constructor; the
            // setup still runs only once.
            CoreStart.Run();
            // The service takes its client profiling setting from a new SupportConfiguration.
            var service = new ProfilingService { ClientProfilingSetting = new SupportConfiguration().ClientProfiling };
            var listener = new ProfilingListener();
            listener.RegisterToEvents(service);
            // The add-in measures on its main thread, outside any task.
            var mainThread = new Thread(() =>
            {
                // The RFC measurement is opened inside the command measurement and disposed before
                // it, so it is recorded as the command's child; the 20 ms sleep gives both a
                // nonzero duration.
                using (service.Start(listener, ProfilingTimeType.CommandExecution, "Refresh"))
                using (service.Start(listener, ProfilingTimeType.Rfc, rfcMessage))
                {
                    Thread.Sleep(20);
                }
            });
            mainThread.Start();
            // Join waits until both measurements are disposed before the root node is read.
            mainThread.Join();
            return listener.RootNodeMainThread;
        }

        private static XmlDocument Report(IListenerNode root)
        {
            return new ResultToXmlRepresentationConverter(root, new PropertyToStringMapping()).CreateXmlDocumentFromNode();
        }

        [Fact]
        public void ReportNumbersTopLevelStepsAndReadsTheRfcPayloadFromTheMessage()
        {
            var report = Report(ProfileOneStep());

            // The top-level step is numbered "1"; the RFC sits in a nested step whose rfc element
            // carries the payload.
            var step = (XmlElement)report.SelectSingleNode("/profilingRoot/step");
            Assert.Equal("1", step.GetAttribute("stepNo"));
            var rfc = (XmlElement)step.SelectSingleNode("step/rfc");
            // From the default message, "120/4500" yields bytesSent 120 and bytesReceived 4500,
            // the first value in parentheses yields systemId, and the function name becomes the
            // description of the step that holds the rfc element.
            Assert.Equal("120", rfc.GetAttribute("bytesSent"));
            Assert.Equal("4500", rfc.GetAttribute("bytesReceived"));
            Assert.Equal("Q7X", rfc.GetAttribute("systemId"));
            Assert.Equal("BICS_GET_RESULT", ((XmlElement)rfc.ParentNode).GetAttribute("description"));
        }

        [Fact]
        public void RfcPayloadAtTheEndOfTheMessageIsRead()
        {
            // The same message without the trailing " ms", so the byte pair has to be read at the
            // very end of the string.
            var report = Report(ProfileOneStep("RFC: BICS_GET_RESULT (Q7X, 100) Bytes sent/rec 120/4500"));

            var rfc = (XmlElement)report.SelectSingleNode("/profilingRoot/step/step/rfc");
            Assert.Equal("120", rfc.GetAttribute("bytesSent"));
            Assert.Equal("4500", rfc.GetAttribute("bytesReceived"));
        }

        [Fact]
        public void ProfilingTreeShowsNumberedStepsAndClearingLeavesNothingToCopy()
        {
            var viewModel = new ClientProfilingListControlViewModel();
            viewModel.Initialize(ProfileOneStep());

            // The first node's text starts with the numbered step label, and the summary names the
            // Rfc time.
            Assert.StartsWith("Step 1: ", viewModel.Nodes[0].MessageText);
            Assert.Contains("Rfc ", viewModel.SummaryLabel);
            Assert.True(viewModel.CopyByOptionCommand.CanExecute(null));

            // Clearing leaves one placeholder node and disables copying, since there is nothing
            // left to copy.
            viewModel.ClearCommand.Execute(null);

            Assert.Equal("No Profiling", Assert.Single(viewModel.Nodes).MessageText);
            Assert.False(viewModel.CopyByOptionCommand.CanExecute(null));
        }

        [Fact]
        public void ClearingAWindowWithoutProfilingDataKeepsItsNote()
        {
            var viewModel = new ClientProfilingListControlViewModel();
            // A window initialized without data shows a different note, and clearing it keeps that
            // note instead of switching to "No Profiling".
            viewModel.Initialize(null);

            viewModel.ClearCommand.Execute(null);

            Assert.Equal("Nothing done yet", Assert.Single(viewModel.Nodes).MessageText);
        }

        [Fact]
        public void ReportWithoutProfilingDataSaysNothingWasDone()
        {
            // With a null root, the report's element holds a single marker child named
            // NothingDoneYet.
            Assert.Equal("NothingDoneYet", Report(null).DocumentElement.FirstChild.Name);
        }

        [Fact]
        public void StatisticTransformationWritesOneRowPerStepAfterTheHeaderRows()
        {
            var report = Report(ProfileOneStep());
            // The style sheet is read as a string from the resources of the assembly that holds
            // the view model.
            var styleSheet = new ResourceManager("DrameVel.Cof.CoreExt.Properties.Resources", typeof(ClientProfilingListControlViewModel).Assembly)
                .GetString("StatisticTransformation");
            var transform = new XslCompiledTransform();
            transform.Load(XmlReader.Create(new StringReader(styleSheet)));
            var html = new StringWriter();
            // For one profiled command, //step matches the command's step and its nested RFC step,
            // so 8 + 2 = 10 rows are expected.
            transform.Transform(report, null, html);

            // Eight rows of title and header come first; the steps start in row nine.
            Assert.Equal(8 + report.SelectNodes("//step").Count, Regex.Matches(html.ToString(), "<tr>").Count);
            Assert.Contains("BICS_GET_RESULT", html.ToString());
        }
    }
}

/*
 * Round-trips a data provider's comment through CrCommentsXMLSerializer. It writes the comment
 * while the thread culture uses a decimal comma and reads it back under a culture that uses a
 * decimal point. Each float shape value has a fractional part, so a number format that depended on
 * the culture would not read back equal. The static constructor prepares logging, configuration
 * and localisation once before the test. The thread's culture is restored in a finally block
 * whatever the outcome.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.serializing;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The comments a document stores with a data provider: written on one machine, read on another.
    /// </summary>
    public class CommentsSerializingTests
    {
        /// <summary>
        /// Runs once, before the class is first used, in the order logging, configuration,
        /// localisation.
        /// </summary>
        static CommentsSerializingTests()
        {
            new LoggingInitialization().SetupLogging("BiCoreTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        [Fact]
        public void ACommentsShapeSavedUnderACommaDecimalCultureReadsBackTheSameUnderADotDecimalCulture()
        {
            // The session becomes the CrSession instance before the application assigns its
            // connectivity context and creates the data provider DS_1.
            var session = new ModelApplicationTests.HostSession();
            CrSession.SetInstance(session);
            var application = new ModelApplicationTests.HostApplication();
            application.AssignConnectivityContext();
            ICrDataProvider dataProvider = application.DataProviderManager.CreateDataProvider("DS_1");
            var comment = new CrCommentLocal(dataProvider)
            {
                Text = "Check",
                ShapeWidth = 12.5f,
                ShapeHeight = 40.25f,
                ShapeRelativeTopPosition = 1.5f,
                ShapeRelativeLeftPosition = 2.75f,
            };

            // Saved so the finally block can put back the thread's culture for whatever runs on
            // this thread next.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under de-DE, 12.5 is formatted culture-wise as "12,5", while en-US uses a point.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                string xml = CrCommentsXMLSerializer.SerializeComments(new List<ICrComment> { comment });
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // Reading takes the data provider so the read comments belong to it like the
                // written one.
                CrCommentList read = CrCommentsXMLSerializer.DeserializeCommentsFromNode(xml, dataProvider);

                Assert.Single(read);
                Assert.Equal("Check", read[0].Text);
                Assert.Equal(12.5f, read[0].ShapeWidth);
                Assert.Equal(40.25f, read[0].ShapeHeight);
                Assert.Equal(1.5f, read[0].ShapeRelativeTopPosition);
                Assert.Equal(2.75f, read[0].ShapeRelativeLeftPosition);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}

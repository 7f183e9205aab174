using System.Collections.Generic;
using dramevel.ip.bi.pioneer.addins.pptwrap;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.powerpoint.serializing;
using dramevel.ip.bi.pioneer.powerpoint.utils;
using Program.Tests.BiCofPlugin;
using Xunit;

namespace Program.Tests.PowerPoint
{
    /// <summary>
    /// The presentation part's jobs on a presentation of the stand-in host, reached through the wraps
    /// that the presentation session holds: the analysis state kept in the presentation's custom XML
    /// parts, and the slides and shapes that the items are placed on by their keys.
    /// </summary>
    public class PresentationTests
    {
        /// <summary>
        /// Root namespaces of the current and the older state layout; Read must accept both.
        /// </summary>
        private const string Current = "http://www.sap.com/cof/ao/powerpoint/application";
        private const string Older = "http://www.sap.com/ip/bi/pioneer/powerpoint/application";

        private readonly OfficeHost.PowerPoint.Presentation _presentation;
        private readonly IPaPptPresentation _wrap;

        public PresentationTests()
        {
            AnalysisStart.Run();
            CoSession.Instance = null;
            var powerPoint = new OfficeHost.PowerPoint.Application();
            _presentation = powerPoint.Presentations.Add(null);
            var application = new PaPptApplicationWrap(OfficeHost.HostObject.Wrap<Microsoft.Office.Interop.PowerPoint.Application>(powerPoint));
            PaSession.Instance.PptApplication = application;
            _wrap = application.ActivePresentation;
        }

        /// <summary>
        /// Wraps content in an Application root of the given namespace, as the state is stored.
        /// </summary>
        private static string Application(string ns, string content) => "<Application xmlns=\"" + ns + "\">" + content + "</Application>";

        [Fact]
        public void TheStateWrittenIntoThePresentationReplacesTheOldAndIsReadBack()
        {
            // An older-layout part is present before the writes. After two writes, one part
            // remains: each write replaces whatever state part was there, including the older one.
            _presentation.CustomXMLParts.Add(Application(Older, "<Item Key=\"old\"/>"));
            var persistence = new PaPersistence(_wrap);

            persistence.Write(Application(Current, "<Item Key=\"1\"/>"));
            persistence.Write(Application(Current, "<Item Key=\"2\"/>"));

            Assert.Equal(1, _presentation.CustomXMLParts.Count);
            // A new PaPersistence reads back the last state written, so the state lives in the
            // presentation rather than in the object.
            Assert.Equal(Application(Current, "<Item Key=\"2\"/>"), new PaPersistence(_wrap).Read());

            persistence.Write("");
            Assert.Equal(0, _presentation.CustomXMLParts.Count);
            Assert.Equal("", persistence.Read());
        }

        [Fact]
        public void AnOlderPresentationsCompressedStateIsReadUncompressed()
        {
            string items = "<Items><Item Key=\"1\"/></Items>";
            // The older layout may hold its items compressed with CoCompressorUtil; Read hands
            // them back uncompressed inside the same older root.
            _presentation.CustomXMLParts.Add(Application(Older, CoCompressorUtil.Compress(items)));

            Assert.Equal(Application(Older, items), new PaPersistence(_wrap).Read());
        }

        [Fact]
        public void TwoStatesOfTheOlderLayoutAreRejected()
        {
            _presentation.CustomXMLParts.Add(Application(Older, "<Items/>"));
            _presentation.CustomXMLParts.Add(Application(Older, "<Items/>"));

            // Read refuses two older-layout states with a CoException instead of picking one; the
            // fact checks its notification id.
            Assert.Equal(111003, Assert.Throws<CoException>(() => new PaPersistence(_wrap).Read()).NotificationID);
        }

        /// <summary>
        /// An item's slide is recreated at its position from 0, with the slides before it that are
        /// missing; each slide made is recorded.
        /// </summary>
        [Fact]
        public void ASlideIsCreatedAtItsPositionWithTheMissingSlidesBeforeIt()
        {
            _wrap.Slides.Add(0);
            var created = new List<int>();

            // With one slide at position 0, CreateSlide(3) adds the missing slides at positions 1,
            // 2 and 3, records them, and returns the id of the slide at position 3, the fourth in
            // the 1-based Slides.Item.
            string slideId = PaHelper.CreateSlide(3, ref created);

            Assert.Equal(4, _presentation.Slides.Count);
            Assert.Equal(new[] { 1, 2, 3 }, created);
            Assert.Equal(_presentation.Slides.Item(4).SlideID.ToString(), slideId);
        }

        /// <summary>An item's shape is found by its key, the slide's id and the shape's name.</summary>
        [Fact]
        public void AShapeIsFoundByItsKeyWhileItStandsOnItsSlide()
        {
            IPaPptSlide slide = _wrap.Slides.Add(0);
            IPaPptShape shape = slide.Shapes.AddTextbox(0, 0, 100, 20);
            shape.ShapeName = "Crosstab 1";
            // A shape's key is the slide's id, an underscore and the shape's name.
            string key = slide.SlideID + "_Crosstab 1";

            Assert.Equal("Crosstab 1", PaHelper.GetShape(key).ShapeName);
            Assert.True(PaHelper.ShapeExists(key));
            // A key whose slide id matches no slide means the slide does not exist.
            Assert.False(PaHelper.SlideExists("999_Crosstab 1"));

            // After the shape is deleted, its key finds no shape, but the slide the key names
            // still exists.
            shape.Delete();

            Assert.Null(PaHelper.GetShape(key));
            Assert.False(PaHelper.ShapeExists(key));
            Assert.True(PaHelper.SlideExists(key));
            // The name's trailing number goes up by one.
            Assert.Equal("Crosstab 2", PaHelper.IncrementShapeName("Crosstab 1"));
        }
    }
}

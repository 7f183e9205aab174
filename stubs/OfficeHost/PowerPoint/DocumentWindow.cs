// Stand-in office host: the window of a presentation, its selection and its view. The host shows no
// window: a point is a pixel, and the selection is what the add-in selected last.
using System.Linq;
using Microsoft.Office.Interop.PowerPoint;

namespace OfficeHost.PowerPoint
{
    public class DocumentWindow : HostItem
    {
        internal DocumentWindow(Presentation presentation) : base(typeof(Microsoft.Office.Interop.PowerPoint.DocumentWindow))
        {
            Presentation = presentation;
            View = new View(this);
        }

        public Presentation Presentation { get; }

        public Application Application => Presentation.Application;

        public Selection Selection => new Selection(this);

        public View View { get; }

        /// <summary>
        /// Always 0 because the host shows no window; in PowerPoint this is the handle of the
        /// document window.
        /// </summary>
        public int HWND => 0;

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; } = 1280;

        public float Height { get; set; } = 720;

        public PpWindowState WindowState { get; set; } = PpWindowState.ppWindowNormal;

        public void Activate() => Application.ActivePresentation = Presentation;

        /// <summary>
        /// This only adds the window's offset, taking points as pixels, where PowerPoint scales by
        /// the screen's resolution and the zoom of the view.
        /// </summary>
        public int PointsToScreenPixelsX(float points) => (int)(Left + points);

        public int PointsToScreenPixelsY(float points) => (int)(Top + points);
    }

    public class Selection : HostItem
    {
        private readonly DocumentWindow _window;

        internal Selection(DocumentWindow window) : base(typeof(Microsoft.Office.Interop.PowerPoint.Selection))
        {
            _window = window;
        }

        private Slide SelectedSlide
        {
            get
            {
                var slide = _window.Application.SelectedSlide;
                return slide != null && slide.Parent == _window.Presentation && slide.SlideIndex > 0
                    ? slide
                    : _window.Presentation.Slides.Count > 0 ? _window.Presentation.Slides.Item(1) : null;
            }
        }

        private Shape[] SelectedShapes =>
            SelectedSlide?.Shapes.Cast<object>().Select(HostObject.Unwrap).Cast<Shape>().Where(s => s.Selected).ToArray() ?? new Shape[0];

        public PpSelectionType Type =>
            SelectedShapes.Length > 0 ? PpSelectionType.ppSelectionShapes
            : SelectedSlide != null ? PpSelectionType.ppSelectionSlides
            : PpSelectionType.ppSelectionNone;

        public SlideRange SlideRange => SelectedSlide == null ? null : new SlideRange(new[] { SelectedSlide });

        public ShapeRange ShapeRange => new ShapeRange(SelectedShapes);

        public void Unselect()
        {
            foreach (var shape in SelectedShapes)
            {
                shape.Selected = false;
            }
        }
    }

    public class View : HostItem
    {
        private readonly DocumentWindow _window;

        internal View(DocumentWindow window) : base(typeof(Microsoft.Office.Interop.PowerPoint.View))
        {
            _window = window;
        }

        /// <summary>Shows the slide at a position from 1: it becomes the selected one.</summary>
        public void GotoSlide(int index) => _window.Presentation.Slides.Item(index).Select();
    }
}

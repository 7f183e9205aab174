// Stand-in office host: a slide of a presentation, with its shapes.
namespace OfficeHost.PowerPoint
{
    public class Slide : HostItem
    {
        private readonly Slides _slides;

        internal Slide(Slides slides, int id) : base(typeof(Microsoft.Office.Interop.PowerPoint.Slide))
        {
            _slides = slides;
            SlideID = id;
            Shapes = new Shapes(this);
        }

        public int SlideID { get; }

        public int SlideIndex => _slides.IndexOf(this);

        public Presentation Parent => _slides.Presentation;

        public Shapes Shapes { get; }

        public SlideShowTransition SlideShowTransition { get; } = new SlideShowTransition();

        /// <summary>Selects the slide, or the shapes selected on it, in the window: the program tells its add-ins.</summary>
        public void Select()
        {
            Parent.Application.SelectedSlide = this;
            Parent.Application.Raise("WindowSelectionChange", Parent.Window.Selection);
        }

        public void Delete() => _slides.Remove(this);

        internal void Changed() => Parent.Saved = Microsoft.Office.Core.MsoTriState.msoFalse;
    }

    /// <summary>How a slide shows in a slide show: only whether it is hidden.</summary>
    public class SlideShowTransition : HostItem
    {
        internal SlideShowTransition() : base(typeof(Microsoft.Office.Interop.PowerPoint.SlideShowTransition))
        {
        }

        public Microsoft.Office.Core.MsoTriState Hidden { get; set; } = Microsoft.Office.Core.MsoTriState.msoFalse;
    }
}

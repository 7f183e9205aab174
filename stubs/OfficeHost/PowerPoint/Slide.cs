// Stand-in office host: a slide of a presentation.
namespace OfficeHost.PowerPoint
{
    public class Slide
    {
        private readonly Slides _slides;

        internal Slide(Slides slides, int id)
        {
            _slides = slides;
            SlideID = id;
        }

        public int SlideID { get; }

        public int SlideIndex => _slides.IndexOf(this);
    }
}

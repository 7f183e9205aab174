// Stand-in office host: the slides of a presentation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.PowerPoint
{
    public class Slides : HostItem, IEnumerable
    {
        private readonly List<Slide> _slides = new List<Slide>();
        private readonly Presentation _presentation;
        private int _lastId;

        internal Slides(Presentation presentation) : base(typeof(Microsoft.Office.Interop.PowerPoint.Slides))
        {
            _presentation = presentation;
        }

        public int Count => _slides.Count;

        public Slide Item(object index) => _slides[Convert.ToInt32(index) - 1];

        public Slide get_Item(object index) => Item(index);

        public Application Application => _presentation.Application;

        public Slide FindBySlideID(int slideId) => _slides.First(s => s.SlideID == slideId);

        /// <summary>The slides at one position from 1, or at an array of positions.</summary>
        public SlideRange Range(object index) =>
            new SlideRange(index is Array positions ? positions.Cast<object>().Select(Item) : new[] { Item(index) });

        internal Presentation Presentation => _presentation;

        internal void Remove(Slide slide)
        {
            _slides.Remove(slide);
            _presentation.Saved = Microsoft.Office.Core.MsoTriState.msoFalse;
        }

        /// <summary>A new slide at a position from 1; the slides after it move one on.</summary>
        public Slide Add(int index, object layout)
        {
            // The layout argument is ignored: the new slide starts with no shapes, where
            // PowerPoint adds the placeholders of the layout asked for.
            var slide = new Slide(this, ++_lastId);
            _slides.Insert(index - 1, slide);
            _presentation.Saved = Microsoft.Office.Core.MsoTriState.msoFalse;
            return slide;
        }

        internal int IndexOf(Slide slide) => _slides.IndexOf(slide) + 1;

        public IEnumerator GetEnumerator() => _slides.Select(HostObject.Wrap).GetEnumerator();
    }
}

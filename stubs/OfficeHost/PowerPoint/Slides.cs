// Stand-in office host: the slides of a presentation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.PowerPoint
{
    public class Slides : IEnumerable
    {
        private readonly List<Slide> _slides = new List<Slide>();
        private readonly Presentation _presentation;
        private int _lastId;

        internal Slides(Presentation presentation)
        {
            _presentation = presentation;
        }

        public int Count => _slides.Count;

        public Slide Item(object index) => _slides[Convert.ToInt32(index) - 1];

        /// <summary>A new slide at a position from 1; the slides after it move one on.</summary>
        public Slide Add(int index, object layout)
        {
            var slide = new Slide(this, ++_lastId);
            _slides.Insert(index - 1, slide);
            _presentation.Saved = Microsoft.Office.Core.MsoTriState.msoFalse;
            return slide;
        }

        internal int IndexOf(Slide slide) => _slides.IndexOf(slide) + 1;

        public IEnumerator GetEnumerator() => _slides.GetEnumerator();
    }
}

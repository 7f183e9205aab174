// Stand-in office host: the open presentations of the presentation program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.PowerPoint
{
    public class Presentations : HostItem, IEnumerable
    {
        private readonly List<Presentation> _presentations = new List<Presentation>();
        private readonly Application _application;
        private int _created;

        internal Presentations(Application application) : base(typeof(Microsoft.Office.Interop.PowerPoint.Presentations))
        {
            _application = application;
        }

        public int Count => _presentations.Count;

        /// <summary>By position from 1, or by name.</summary>
        public Presentation Item(object index) =>
            index is string name ? _presentations.First(p => p.Name == name) : _presentations[Convert.ToInt32(index) - 1];

        public Presentation get_Item(object index) => Item(index);

        /// <summary>A new presentation without slides, which becomes the active one.</summary>
        public Presentation Add(object withWindow)
        {
            var presentation = new Presentation(_application, "Presentation" + ++_created);
            _presentations.Add(presentation);
            // The withWindow argument is ignored: every new presentation becomes the active one
            // here, where in PowerPoint one added without a window does not.
            _application.ActivePresentation = presentation;
            _application.Raise("AfterNewPresentation", presentation);
            return presentation;
        }

        internal void Close(Presentation presentation)
        {
            _application.Raise("PresentationClose", presentation);
            _presentations.Remove(presentation);
            if (_application.Active == presentation)
            {
                _application.ActivePresentation = _presentations.LastOrDefault();
            }
        }

        public IEnumerator GetEnumerator() => _presentations.Select(HostObject.Wrap).GetEnumerator();
    }
}

// Stand-in office host: the shapes of a slide, and a range of shapes or slides.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace OfficeHost.PowerPoint
{
    public class Shapes : HostItem, IEnumerable
    {
        private readonly List<Shape> _shapes = new List<Shape>();
        private int _lastId;

        internal Shapes(Slide slide) : base(typeof(Microsoft.Office.Interop.PowerPoint.Shapes))
        {
            Slide = slide;
        }

        internal Slide Slide { get; }

        public int Count => _shapes.Count;

        /// <summary>The slides of the stand-in have no title placeholder.</summary>
        public Microsoft.Office.Core.MsoTriState HasTitle => Microsoft.Office.Core.MsoTriState.msoFalse;

        /// <summary>
        /// Null in this stub, whereas PowerPoint raises an error when Title is read on a slide with
        /// no title placeholder.
        /// </summary>
        public Shape Title => null;

        /// <summary>By position from 1, or by name.</summary>
        public Shape get_Item(object index) =>
            index is string name ? _shapes.FirstOrDefault(s => s.Name == name) : _shapes[Convert.ToInt32(index) - 1];

        public Shape AddTable(int numRows, int numColumns, float left, float top, float width, float height)
        {
            var shape = Add("Table", left, top, width, height);
            shape.Table = new Table(shape, numRows, numColumns, width, height);
            return shape;
        }

        /// <summary>
        /// The orientation argument is ignored, since the stub's text frames hold no orientation.
        /// </summary>
        public Shape AddTextbox(object orientation, float left, float top, float width, float height) =>
            Add("TextBox", left, top, width, height);

        /// <summary>
        /// The autoshape type is ignored: every shape added here is named "Rectangle" and its id,
        /// where PowerPoint names it after the type asked for.
        /// </summary>
        public Shape AddShape(object type, float left, float top, float width, float height) =>
            Add("Rectangle", left, top, width, height);

        public ShapeRange Range(object index) =>
            new ShapeRange(index is Array positions ? positions.Cast<object>().Select(get_Item) : new[] { get_Item(index) });

        public void SelectAll()
        {
            foreach (var shape in _shapes)
            {
                shape.Select(Microsoft.Office.Core.MsoTriState.msoFalse);
            }
        }

        internal int IndexOf(Shape shape) => _shapes.IndexOf(shape) + 1;

        /// <summary>The shapes stand from the back to the front.</summary>
        internal void Move(Shape shape, Microsoft.Office.Core.MsoZOrderCmd zOrderCmd)
        {
            int index = _shapes.IndexOf(shape);
            int target;
            switch (zOrderCmd)
            {
                case Microsoft.Office.Core.MsoZOrderCmd.msoBringToFront:
                    target = _shapes.Count - 1;
                    break;
                case Microsoft.Office.Core.MsoZOrderCmd.msoSendToBack:
                    target = 0;
                    break;
                case Microsoft.Office.Core.MsoZOrderCmd.msoBringForward:
                    target = Math.Min(index + 1, _shapes.Count - 1);
                    break;
                case Microsoft.Office.Core.MsoZOrderCmd.msoSendBackward:
                    target = Math.Max(index - 1, 0);
                    break;
                default:
                    return;
            }
            _shapes.RemoveAt(index);
            _shapes.Insert(target, shape);
            Slide.Changed();
        }

        internal void Remove(Shape shape)
        {
            _shapes.Remove(shape);
            Slide.Changed();
        }

        /// <summary>A new shape on top of the others, named after its kind and id as the presentation program does.</summary>
        private Shape Add(string kind, float left, float top, float width, float height)
        {
            int id = ++_lastId;
            var shape = new Shape(this, id, kind + " " + id) { Left = left, Top = top, Width = width, Height = height };
            _shapes.Add(shape);
            Slide.Changed();
            return shape;
        }

        public IEnumerator GetEnumerator() => _shapes.Select(HostObject.Wrap).GetEnumerator();
    }

    public class ShapeRange : HostItem, IEnumerable
    {
        private readonly List<Shape> _shapes;

        internal ShapeRange(IEnumerable<Shape> shapes) : base(typeof(Microsoft.Office.Interop.PowerPoint.ShapeRange))
        {
            _shapes = shapes.ToList();
        }

        public int Count => _shapes.Count;

        public Shape get_Item(object index) => _shapes[Convert.ToInt32(index) - 1];

        public void Select(Microsoft.Office.Core.MsoTriState replace)
        {
            foreach (var shape in _shapes)
            {
                shape.Select(replace);
                replace = Microsoft.Office.Core.MsoTriState.msoFalse;
            }
        }

        public IEnumerator GetEnumerator() => _shapes.Select(HostObject.Wrap).GetEnumerator();
    }

    public class SlideRange : HostItem, IEnumerable
    {
        private readonly List<Slide> _slides;

        internal SlideRange(IEnumerable<Slide> slides) : base(typeof(Microsoft.Office.Interop.PowerPoint.SlideRange))
        {
            _slides = slides.ToList();
        }

        public int Count => _slides.Count;

        public Slide get_Item(object index) => _slides[Convert.ToInt32(index) - 1];

        /// <summary>The position of the first slide, from 1.</summary>
        public int SlideIndex => _slides[0].SlideIndex;

        public Shapes Shapes => _slides[0].Shapes;

        public void Select() => _slides[0].Select();

        public void Delete() => _slides.ForEach(s => s.Delete());

        public IEnumerator GetEnumerator() => _slides.Select(HostObject.Wrap).GetEnumerator();
    }

    /// <summary>The size of the slides of a presentation, in points: the wide format.</summary>
    public class PageSetup : HostItem
    {
        internal PageSetup() : base(typeof(Microsoft.Office.Interop.PowerPoint.PageSetup))
        {
        }

        public float SlideWidth { get; set; } = 960;

        public float SlideHeight { get; set; } = 540;
    }
}

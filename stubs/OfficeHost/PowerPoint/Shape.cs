// Stand-in office host: a shape of a slide, or the shape of a table cell, with its text and fill.
using Microsoft.Office.Core;

namespace OfficeHost.PowerPoint
{
    public class Shape : HostItem
    {
        private readonly Shapes _shapes;

        internal Shape(Shapes shapes, int id, string name) : base(typeof(Microsoft.Office.Interop.PowerPoint.Shape))
        {
            _shapes = shapes;
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; set; }

        /// <summary>The slide of a shape; a cell's shape has none.</summary>
        public Slide Parent => _shapes?.Slide;

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public MsoTriState Visible { get; set; } = MsoTriState.msoTrue;

        public MsoShapeStyleIndex ShapeStyle { get; set; }

        public Table Table { get; internal set; }

        public MsoTriState HasTable => Table != null ? MsoTriState.msoTrue : MsoTriState.msoFalse;

        /// <summary>The stand-in holds no charts.</summary>
        public MsoTriState HasChart => MsoTriState.msoFalse;

        public TextFrame TextFrame { get; } = new TextFrame();

        public FillFormat Fill { get; } = new FillFormat();

        /// <summary>Whether the shape is part of the window's selection; the host shows no window.</summary>
        internal bool Selected { get; set; }

        public void Select(MsoTriState replace)
        {
            if (replace != MsoTriState.msoFalse && _shapes != null)
            {
                foreach (object shape in _shapes)
                {
                    ((Shape)HostObject.Unwrap(shape)).Selected = false;
                }
            }
            Selected = true;
            Parent?.Select();
        }

        /// <summary>Moves the shape in the z-order of its slide; the slides hold no text to move in front of or behind.</summary>
        public void ZOrder(MsoZOrderCmd zOrderCmd) => _shapes?.Move(this, zOrderCmd);

        public void Delete() => _shapes?.Remove(this);
    }

    public class TextFrame : HostItem
    {
        internal TextFrame() : base(typeof(Microsoft.Office.Interop.PowerPoint.TextFrame))
        {
        }

        public TextRange TextRange { get; } = new TextRange();
    }

    public class TextRange : HostItem
    {
        internal TextRange() : base(typeof(Microsoft.Office.Interop.PowerPoint.TextRange))
        {
        }

        public string Text { get; set; } = "";

        public Font Font { get; } = new Font();

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
    }

    public class ParagraphFormat : HostItem
    {
        internal ParagraphFormat() : base(typeof(Microsoft.Office.Interop.PowerPoint.ParagraphFormat))
        {
        }

        public Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment Alignment { get; set; } = Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment.ppAlignLeft;
    }

    public class Font : HostItem
    {
        internal Font() : base(typeof(Microsoft.Office.Interop.PowerPoint.Font))
        {
        }

        public MsoTriState Bold { get; set; } = MsoTriState.msoFalse;

        public MsoTriState Italic { get; set; } = MsoTriState.msoFalse;

        public MsoTriState Underline { get; set; } = MsoTriState.msoFalse;

        public ColorFormat Color { get; } = new ColorFormat();

        public string Name { get; set; } = "Calibri";

        public float Size { get; set; } = 18;
    }

    public class ColorFormat : HostItem
    {
        internal ColorFormat() : base(typeof(Microsoft.Office.Interop.PowerPoint.ColorFormat))
        {
        }

        /// <summary>The colour as red + green * 256 + blue * 65536.</summary>
        public int RGB { get; set; }

        public object ObjectThemeColor { get; set; }

        public Microsoft.Office.Interop.PowerPoint.PpColorSchemeIndex SchemeColor { get; set; }

        public float TintAndShade { get; set; }
    }

    public class FillFormat : HostItem
    {
        internal FillFormat() : base(typeof(Microsoft.Office.Interop.PowerPoint.FillFormat))
        {
        }

        public ColorFormat ForeColor { get; } = new ColorFormat();

        public ColorFormat BackColor { get; } = new ColorFormat();

        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;

        /// <summary>A solid fill in the fore colour.</summary>
        public void Solid() => Visible = MsoTriState.msoTrue;
    }
}

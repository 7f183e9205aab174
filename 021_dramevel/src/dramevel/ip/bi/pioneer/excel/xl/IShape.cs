namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Wrapper over a shape on a sheet, such as a picture or a control; positions and sizes are
    /// floats.
    /// </summary>
    public interface IShape
    {
        /// <summary>
        /// Height.
        /// </summary>
        float Height { get; set; }

        /// <summary>
        /// Left.
        /// </summary>
        float Left { get; set; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// On action.
        /// </summary>
        string OnAction { get; set; }

        /// <summary>
        /// Placement.
        /// </summary>
        EaXlPlacement Placement { get; set; }

        /// <summary>
        /// Top.
        /// </summary>
        float Top { get; set; }

        /// <summary>
        /// Visibile.
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Width.
        /// </summary>
        float Width { get; set; }

        /// <summary>
        /// Delete this shape.
        /// </summary>
        void Delete();

        /// <summary>
        /// Text frame
        /// </summary>
        string GetTextFromTextFrame2();
    }
}

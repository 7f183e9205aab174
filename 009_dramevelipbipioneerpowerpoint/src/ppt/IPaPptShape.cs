using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.powerpoint.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// Interface IPaPppShapeWrapper.
    /// </summary>
    public interface IPaPptShape
    {
        /// <summary>
        /// Gets the Attribute Id
        /// </summary>
        string ShapeId { get; }

        /// <summary>
        /// Gets the Attribute Index.
        /// </summary>
        /// <value>The Int32 Index.</value>
        int Index { get; }

        /// <summary>
        /// The group shape that contains this shape.
        /// </summary>
        IPaPptShape ParentGroup { get; }

        /// <summary>
        /// Gets or sets the Name of the public shape.
        /// </summary>
        string ShapeName { get; set; }

        /// <summary>
        /// Gets or sets the Attribute Text.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Gets the Attribute TextFrame.
        /// </summary>
        IPaPptTextFrame TextFrame { get; }

        /// <summary>
        /// Gets or sets the Attribute hyperlink.
        /// </summary>
        /// <value>The Attribute hyperlink.</value>
        string Hyperlink { get; set; }

        /// <summary>
        /// Gets or sets the Width.
        /// </summary>
        /// <value>The Single Width.</value>
        float Width { get; set; }

        /// <summary>
        /// Gets or sets the Height.
        /// </summary>
        /// <value>The Single Height.</value>
        float Height { get; set; }

        /// <summary>
        /// Gets or sets the Left.
        /// </summary>
        /// <value>The Single Left.</value>
        float Left { get; set; }

        /// <summary>
        /// Gets or sets the Top.
        /// </summary>
        /// <value>The Single Top.</value>
        float Top { get; set; }

        /// <summary>
        /// Gets or sets the Visible.
        /// </summary>
        /// <value>The Attribute Visible.</value>
        CrMsoTriState Visible { get; set; }


        /// <summary>
        /// Gets the Attribute GroupItems.
        /// </summary>
        IPaPptGroupShapes GroupItems { get; }

        /// <summary>
        /// Copy this instance.
        /// </summary>
        void Copy();

        /// <summary>
        /// Cut this instance.
        /// </summary>
        void Cut();

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        void Delete();

        /// <summary>
        /// Selects this instance.
        /// </summary>
        void Select();

        /// <summary>
        /// Adds the customer data.
        /// </summary>
        void AddCustomerData();

        /// <summary>
        /// Applies this instance.
        /// </summary>
        void Apply();

        /// <summary>
        /// Picks up this instance.
        /// </summary>
        void PickUp();

        /// <summary>
        /// Gets or sets the Attribute ShapeStyle.
        /// </summary>
        PaConstants.MsoShapeStyleIndex ShapeStyle { get; set; }

        /// <summary>
        /// Changes the z order.
        /// </summary>
        /// <see cref="PaConstants.MsoZOrderCmd"/>
        void ZOrder(PaConstants.MsoZOrderCmd iZOrder);

        /// <summary>
        /// Gets the Attribute pptSlide.
        /// </summary>
        /// <value>The IPaPptSlide pptSlide.</value>
        IPaPptSlide Slide { get; }

        /// <summary>
        /// Gets the Attribute Table.
        /// </summary>
        IPaPptTable Table { get; }

        /// <summary>
        /// Gets the Attribute Chart.
        /// </summary>
        IPaPptChart Chart { get; }
    }
}

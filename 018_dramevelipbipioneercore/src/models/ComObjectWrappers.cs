namespace dramevel.ip.bi.pioneer.core.models
{
    using dramevel.ip.bi.@base.constants;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils.display;
    using dramevel.ip.bi.pioneer.core.Interfaces;
    using System.Collections.Generic;

    /// <summary>
    /// Holds the underlying BICS object without a specific type.
    /// </summary>
    public interface IBicsObject
    {
        object BicsObject { get; set; }
    }

    /// <summary>
    /// Characteristic model that joins BICS access, naming, presentation and paste support.
    /// </summary>
    public interface ICrCharacteristic : IBicsObject, ICoModel, INameTextPropertiesSupport,
        dramevel.ip.bi.pioneer.common.utils.ICoNameTextSupport,
        ICrPresentable,
        ICrInfoObjectMemberAccessor,
        ICoModelPasteable
    {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic Characteristic { get; }

        /// <summary>
        /// Settable, so presentation can be handed to another presentable.
        /// </summary>
        ICrPresentable Presentable { get; set; }

        ICrDataProvider DataProvider { get; set; }

        /// <summary>
        /// Records whether result set presentations were already copied.
        /// </summary>
        bool AreResultSetPresentationsCopied { get; set; }
    }

    /// <summary>
    /// Comment attached to a data provider; the shape values keep chart comments aligned.
    /// </summary>
    public interface ICrComment
    {
        ICrDataProvider DataProvider { get; }

        string Text { get; set; }

        string FormattedText { get; set; }

        string Author { get; }

        string Source { get; }

        bool Visible { get; set; }

        /// <summary>
        /// To align the chart comments in the widget flawlessly to the corresponding pieces, we need to store the dimensions and position in the Comment class:
        /// </summary>
        float ShapeHeight { get; set; }

        /// <summary>
        /// To align the chart comments in the widget flawlessly to the corresponding pieces, we need to store the dimensions and position in the Comment class:
        /// </summary>
        float ShapeWidth { get; set; }

        /// <summary>
        /// To align the chart comments in the widget flawlessly to the corresponding pieces, we need to store the dimensions and position in the Comment class:
        /// </summary>
        float ShapeRelativeTopPosition { get; set; }

        /// <summary>
        /// To align the chart comments in the widget flawlessly to the corresponding pieces, we need to store the dimensions and position in the Comment class:
        /// </summary>
        float ShapeRelativeLeftPosition { get; set; }
    }

    /// <summary>
    /// Local comment with an id, a document id and a modified flag.
    /// </summary>
    public interface ICrCommentBoe : ICrCommentLocal
    {
        bool Modified { get; set; }

        string ID { get; set; }

        string DocumentID { get; set; }
    }

    /// <summary>
    /// Comment keyed by a selection map; HasSameSelection compares these maps.
    /// </summary>
    public interface ICrCommentLocal : ICrComment
    {
        Dictionary<string, string> Selection { get; }
        bool HasSameSelection(ICrCommentLocal otherComment);
    }

    /// <summary>
    /// Comment placed at a grid row and column, with a processed flag.
    /// </summary>
    public interface ICrCommentBw : ICrComment
    {
        int Row { get; set; }

        int Column { get; set; }

        /// <summary>
        /// This DocumentId is an int; ICrCommentBoe.DocumentID is a string.
        /// </summary>
        int DocumentId { get; }

        string Id { get; }

        bool Processed { get; set; }

        dramevel.ip.bi.pioneer.core.utils.CrDocumentApplicationService.MimeType MimeType { get; set; }
    }
}

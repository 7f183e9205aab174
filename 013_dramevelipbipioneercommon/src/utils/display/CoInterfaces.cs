/*
 * Small display interfaces: a choice of how to show key and text, name and text getters, a
 * display-name getter, a settable object parameter, and access to a dimension sync-state undo/redo
 * helper.
 */
namespace dramevel.ip.bi.pioneer.common.utils.display
{
    public enum CoeKeyTextDisplay
    {
        /// <summary>
        /// Default is 0, so an unset field of this type holds Default.
        /// </summary>
        Default = 0,

        Text = 1,

        KeyText = 2,

        TextKey = 3,

        Key = 4
    }

    public interface INameTextPropertiesSupport
    {
        string Name { get; }

        string Text { get; }
    }
}

namespace dramevel.ip.bi.pioneer.common.utils
{
    using dramevel.ip.bi.pioneer.common.views;


    public interface ICoDisplayNameSupport
    {
        string GetDisplayName();
    }

    public interface ICoNameTextSupport
    {
        string GetName();

        string GetText();
    }

    /// <summary>
    /// Interface for classes which has a object/parameter.
    /// </summary>
    public interface ICoObjectParameterOwner
    {
        object Parameter { get; set; }
    }

    #region Undo/Redo in sync state of dimensions..

    /// <summary>
    /// Pairs a getter and setter, so one caller can install a helper and another fetch it back.
    /// </summary>
    public interface ICoSyncUndoRedoHelperRetriever
    {
        ICoDimensionSyncStateUndoRedoHelper GetDimensionSyncStateUndoRedoHelper();

        void SetDimensionSyncStateUndoRedoHelper(ICoDimensionSyncStateUndoRedoHelper dimensionSyncStateUndoRedoHelper);
    }

    #endregion
}

// Stand-in of the outside control library: the button-edit cell type of the grid (a text cell with a button).
using System;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.GridHelperClasses
{
    public enum CustomCellTypes
    {
        ButtonEdit
    }

    public enum ButtonType
    {
        None,
        Browse,
        Calendar,
        Check,
        Left,
        Right,
        Up,
        Down
    }

    /// <summary>The cell type of text cells with a button.</summary>
    public class ButtonEditCellModel
    {
    }

    /// <summary>The button of a button-edit cell.</summary>
    public class ButtonEditCellButton
    {
        public ButtonEditCellButton(ButtonType type)
        {
            Type = type;
        }

        public ButtonType Type { get; private set; }
    }

    /// <summary>The kind and width of a button-edit cell's button.</summary>
    public class ButtonEditInfo
    {
        public ButtonType ButtonEditType { get; set; } = ButtonType.Browse;

        public int Width { get; set; }
    }

    /// <summary>The button settings kept in a cell's style.</summary>
    public class ButtonEditStyleProperties
    {
        private const string Key = "ButtonEditInfo";
        private readonly GridStyleInfo mStyle;

        public ButtonEditStyleProperties(GridStyleInfo style)
        {
            mStyle = style;
            if (!(style.Tag2 is ButtonEditInfo))
                style.Tag2 = new ButtonEditInfo();
        }

        public ButtonEditInfo ButtonEditInfo { get { return (ButtonEditInfo)mStyle.Tag2; } }
    }

    public static class RegisterCellModel
    {
        /// <summary>Makes the cell type known to the grid under its name.</summary>
        public static void GridCellType(GridControl grid, CustomCellTypes type)
        {
            grid.Model.CellModels[type.ToString()] = new ButtonEditCellModel();
        }
    }
}

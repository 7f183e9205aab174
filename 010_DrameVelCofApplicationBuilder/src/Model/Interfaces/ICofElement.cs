/*
 * Contract for a node in a tree of custom UI elements. Each node carries an id, a name,
 * visibility, a ControlType and an ordered read-only list of child controls. It offers members to
 * add, remove, insert, reorder and move children, including moves between groups and parents. It
 * also produces XML for a target artefact and builds a runtime UI element.
 */
using System.Collections.ObjectModel;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Enum;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;

namespace DrameVel.Cof.ApplicationBuilder.Model.Interfaces
{
    public interface ICofElement : ISupportLabelProperty
    {
        string Id { get; set; }
        string Name { get; set; }
        bool IsVisible { get; set; }
        bool IsCustomControl { get; }
        bool HasOnlyCustomSubControls { get; }
        bool IsConfigurableControl { get; set; }
        GroupedControlInfo GroupedControlInfo { get; set; }
        ControlType Type { get; set; }
        /// <summary>
        /// This is a read-only view, so callers change children through the add, remove, insert and
        /// move members.
        /// </summary>
        ReadOnlyCollection<ICofElement> Controls { get; }
        ICofElement ControlAt(int index);
        void AddChild(ICofElement element);
        void AddChild(ICofElement element, string insertAfterElementId, string insertBeforeElementId);
        bool RemoveChild (ICofElement element);
        bool HasChildren { get; }
        /// <summary>
        /// Lets callers check a child's ControlType before inserting it, whereas CofTab.AddChild
        /// throws for any child that is not a Group.
        /// </summary>
        bool CanContain(ControlType controlType);
        bool MoveUpDown(ICofElement element, int offset);
        bool InsertAt(int index, ICofElement element);
        bool MoveChildControlToGroup(string id, ICofElement tabElement, ICofElement destGroupElement);
        bool MoveTo(ICofElement parent, ICofElement destination, ICofElement destinationParent, bool? after);
        ICofElement GetChild(string id);

        ICofElement CloneWithoutChildren();
        int FindIndex(ICofElement element);
        void UpdateProperties();
        string GetXml(CofArtefact artefact, ControlType parentType);
        /// <summary>
        /// Takes the ICofElementCallBack that serves the label, image, pressed-state and action
        /// requests of custom UI elements.
        /// </summary>
        ICustomUiElement CreateUiElement(ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId);
    }
}

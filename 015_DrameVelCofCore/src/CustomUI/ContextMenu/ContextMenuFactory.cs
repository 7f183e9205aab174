/*
 * Builds and keeps the context menu definitions of the custom UI and renders them as one
 * contextMenus XML block. Each menu lives in ContextMenus, and every control made by a Create
 * method is also registered by id in _controls, a registry shared by all menus of the factory.
 * RemoveControl, TriggerContextMenuOpenEvent and the clone method resolve ids through that
 * registry and list. CurrentOwner should be set before controls are created, because the owner is
 * stamped once, at creation.
 */
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using System.Collections.Generic;
using MenuControls = DrameVel.Cof.Core.CustomUI.ContextMenu.Controls;

namespace DrameVel.Cof.Core.CustomUI.ContextMenu
{
  public class ContextMenuFactory : IContextMenuFactory
  {
    /// <summary>
    /// Owner stamped on each open-trigger button that CreateContextMenu creates, whatever
    /// CurrentOwner holds.
    /// </summary>
    private static readonly string OWNER_COF = "COF";
    public List<IContextMenu> ContextMenus { get; private set; }

    /// <summary>
    /// Registry of every control made by the Create methods, keyed by the id passed in. Ids must be
    /// unique across all control kinds: asking for an id already used by another kind makes
    /// Dictionary.Add throw ArgumentException.
    /// </summary>
    private readonly Dictionary<string, ICustomUiElement> _controls;
    public IReadOnlyDictionary<string, ICustomUiElement> Controls
    {
      get
      {
        return this._controls;
      }
    }

    public CofRibbon CofRibbon { get; set; }

    /// <summary>
    /// When null or empty, new controls take the simple name of the calling assembly as their
    /// owner.
    /// </summary>
    public string CurrentOwner { get; internal set; }

    public ContextMenuFactory()
    {
      this.ContextMenus = new List<IContextMenu>();
      this._controls = new Dictionary<string, ICustomUiElement>();
    }

    /// <summary>
    /// Menus are matched by Id with a linear scan, so asking twice for the same id returns the
    /// first menu and adds nothing.
    /// </summary>
    public IContextMenu CreateContextMenu(string id)
    {
      foreach (IContextMenu lMenu in this.ContextMenus)
      {
        if (lMenu.Id == id)
        {
          return lMenu;
        }
      }

      var lContextMenu = new MenuControls.ContextMenu(id);
      this.ContextMenus.Add(lContextMenu);

      // Each new menu gets a disabled, invisible button whose id is the menu id plus a fixed
      // suffix, so "Cell" gives "Cell.ContextMenuFactory.OpenTrigger". Because that button is in
      // _controls, its id can be passed to TriggerContextMenuOpenEvent, and the clone method skips
      // it by the suffix.
      var lButton = this.CreateButton(id + ".ContextMenuFactory.OpenTrigger");
      lButton.Enabled = false;
      lButton.Visible = false;
      lContextMenu.AddControl(lButton);

      // The pattern match succeeds only for the concrete ContextMenuButton, so a button of another
      // type already registered under the trigger id keeps its owner.
      if (lButton.Owner != OWNER_COF)
      {
        if (lButton is MenuControls.ContextMenuButton lOwnedButton)
        {
          lOwnedButton.Owner = OWNER_COF;
        }
      }

      return lContextMenu;
    }

    public IContextMenuSeparator CreateMenuSeparator(string id)
    {
      // Every Create method follows the same rule. An id already registered with the requested
      // interface returns that same instance unchanged, old owner included. Otherwise a new
      // control with an IdQ ribbon id is made, stamped with an owner and registered.
      if (this._controls.ContainsKey(id) && this._controls[id] is IContextMenuSeparator)
      {
        return this._controls[id] as IContextMenuSeparator;
      }

      var lButton = new MenuControls.ContextMenuSeparator(new RibbonId(id, RibbonId.IdTypeEnum.IdQ));
      // GetCallingAssembly names the assembly whose code called this method, so with no
      // CurrentOwner each caller's controls carry that caller's assembly name.
      lButton.Owner = string.IsNullOrEmpty(this.CurrentOwner) ? System.Reflection.Assembly.GetCallingAssembly().GetName().Name : this.CurrentOwner;
      this._controls.Add(id, lButton);
      return lButton;
    }

    public IContextMenuButton CreateButton(string id)
    {
      if (this._controls.ContainsKey(id) && this._controls[id] is IContextMenuButton)
      {
        return this._controls[id] as IContextMenuButton;
      }

      var lButton = new MenuControls.ContextMenuButton(new RibbonId(id, RibbonId.IdTypeEnum.IdQ));
      lButton.Owner = string.IsNullOrEmpty(this.CurrentOwner) ? System.Reflection.Assembly.GetCallingAssembly().GetName().Name : this.CurrentOwner;
      this._controls.Add(id, lButton);
      return lButton;
    }

    public IContextMenuCheckBox CreateCheckbox(string id)
    {
      if (this._controls.ContainsKey(id) && this._controls[id] is IContextMenuCheckBox)
      {
        return this._controls[id] as IContextMenuCheckBox;
      }

      var lCheckbox = new MenuControls.ContextMenuCheckBox(new RibbonId(id, RibbonId.IdTypeEnum.IdQ));
      lCheckbox.Owner = string.IsNullOrEmpty(this.CurrentOwner) ? System.Reflection.Assembly.GetCallingAssembly().GetName().Name : this.CurrentOwner;
      this._controls.Add(id, lCheckbox);
      return lCheckbox;
    }

    public IContextMenuDynamicMenu CreateDynamicMenu(string id)
    {
      if (this._controls.ContainsKey(id) && this._controls[id] is IContextMenuDynamicMenu)
      {
        return this._controls[id] as IContextMenuDynamicMenu;
      }

      var lMenu = new MenuControls.ContextMenuDynamicMenu(new RibbonId(id, RibbonId.IdTypeEnum.IdQ));
      lMenu.Owner = string.IsNullOrEmpty(this.CurrentOwner) ? System.Reflection.Assembly.GetCallingAssembly().GetName().Name : this.CurrentOwner;
      this._controls.Add(id, lMenu);
      return lMenu;
    }

    public IContextMenuMenu CreateMenu(string id)
    {
      if (this._controls.ContainsKey(id) && this._controls[id] is IContextMenuMenu)
      {
        return this._controls[id] as IContextMenuMenu;
      }

      var lMenu = new MenuControls.ContextMenuMenu(new RibbonId(id, RibbonId.IdTypeEnum.IdQ));
      lMenu.Owner = string.IsNullOrEmpty(this.CurrentOwner) ? System.Reflection.Assembly.GetCallingAssembly().GetName().Name : this.CurrentOwner;
      this._controls.Add(id, lMenu);
      return lMenu;
    }

    public IContextMenuSplitButton CreateSplitButton(string id)
    {
      if (this._controls.ContainsKey(id) && this._controls[id] is IContextMenuSplitButton)
      {
        return this._controls[id] as IContextMenuSplitButton;
      }

      var lMenu = new MenuControls.ContextMenuSplitButton(new RibbonId(id, RibbonId.IdTypeEnum.IdQ));
      lMenu.Owner = string.IsNullOrEmpty(this.CurrentOwner) ? System.Reflection.Assembly.GetCallingAssembly().GetName().Name : this.CurrentOwner;
      this._controls.Add(id, lMenu);
      return lMenu;
    }

    public IContextMenuToggleButton CreateToggleButton(string id)
    {
      if (this._controls.ContainsKey(id) && this._controls[id] is IContextMenuToggleButton)
      {
        return this._controls[id] as IContextMenuToggleButton;
      }

      var lToggleButton = new MenuControls.ContextMenuToggleButton(new RibbonId(id, RibbonId.IdTypeEnum.IdQ));
      lToggleButton.Owner = string.IsNullOrEmpty(this.CurrentOwner) ? System.Reflection.Assembly.GetCallingAssembly().GetName().Name : this.CurrentOwner;
      this._controls.Add(id, lToggleButton);
      return lToggleButton;
    }

    public IContextMenuControlContainerHelper CreateControlContainerHelperControl(string id)
    {
      if (this._controls.ContainsKey(id) && this._controls[id] is IContextMenuControlContainerHelper)
      {
        return this._controls[id] as IContextMenuControlContainerHelper;
      }

      var lCCH = new MenuControls.ContextMenuControlContainerHelper(new RibbonId(id, RibbonId.IdTypeEnum.IdQ));
      lCCH.Owner = string.IsNullOrEmpty(this.CurrentOwner) ? System.Reflection.Assembly.GetCallingAssembly().GetName().Name : this.CurrentOwner;
      this._controls.Add(id, lCCH);
      return lCCH;
    }

    /// <summary>
    /// Removes the id from the registry and passes it to every menu, so a control shared by several
    /// menus is dropped from each of them. An id missing from the registry is still passed to the
    /// menus.
    /// </summary>
    public void RemoveControl(string iId)
    {
      if (this._controls.ContainsKey(iId))
      {
        this._controls.Remove(iId);
      }

      foreach (IContextMenu lMenu in this.ContextMenus)
      {
        lMenu.RemoveControl(iId);
      }
    }

    public string GetXML()
    {
      // With no menus the result is an empty string rather than an empty contextMenus element.
      if (this.ContextMenus == null || this.ContextMenus.Count == 0)
      {
        return string.Empty;
      }

      System.Text.StringBuilder lBuilder = new System.Text.StringBuilder();
      lBuilder.Append("<contextMenus>");

      // The loop casts each entry to the concrete ContextMenu, so ContextMenus must hold only that
      // type; any other IContextMenu entry throws InvalidCastException.
      foreach (MenuControls.ContextMenu cm in this.ContextMenus)
      {
        lBuilder.Append(cm.GetXML());
      }

      lBuilder.Append("</contextMenus>");
      return lBuilder.ToString();
    }

    public void TriggerContextMenuOpenEvent(string id)
    {
      // Fires the opening event only when the registered control's parent is a ContextMenu; an
      // unknown id or any other parent does nothing.
      if (this._controls.ContainsKey(id))
      {
        MenuControls.ContextMenu lMenu;
        if ((lMenu = this._controls[id].GetParent() as MenuControls.ContextMenu) != null)
        {
          lMenu.FireOnOpeningEvent();
        }
      }
    }

    public IContextMenu CreateCloneOfContextMenu(IContextMenu iMenu, string id)
    {
      if (iMenu == null)
      {
        return null;
      }

      // Cloning onto the menu's own id returns the source itself instead of a copy.
      if (iMenu.Id.Equals(id))
      {
        return iMenu;
      }

      // CreateContextMenu may return an existing menu with this id, so the copy merges into it.
      // The source is found by reference; if it is not in ContextMenus, the menu comes back
      // without copied controls.
      MenuControls.ContextMenu lNewMenu = (MenuControls.ContextMenu)this.CreateContextMenu(id);
      foreach (MenuControls.ContextMenu menu in this.ContextMenus)
      {
        if (menu == iMenu)
        {
          if (lNewMenu.Controls.Count == 0)
          {
            // The element objects themselves are added, so the source and the clone share them.
            lNewMenu.Controls.AddRange(menu.Controls);
          }
          else
          {
            foreach (ICustomUiElement ele in menu.Controls)
            {
              // Example: source "A" holds "A.ContextMenuFactory.OpenTrigger" and "b", and clone
              // "B" already holds its own trigger. Only "b" is added, so the clone keeps exactly
              // one trigger and gets no duplicates.
              if (!ele.Id.EndsWith("ContextMenuFactory.OpenTrigger") && !lNewMenu.Controls.Contains(ele))
              {
                lNewMenu.Controls.Add(ele);
              }
            }
          }
          break;
        }
      }

      return lNewMenu;
    }
  }
}

/*
 * Holds one named section of a Backstage group's controls, keyed by control Id, and renders it as
 * XML whose element name is the section name. Controls are added one at a time through the Add
 * methods or replaced in bulk through either UpdateControls overload. GetXML then emits each
 * control's own XML in the order _controls enumerates them, and emits nothing at all when the
 * section is empty, which lets an empty section drop out of the group's XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Framework.Utils.Collections;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
	public class BackstageGroupItems : IBackstageGroupItems, IUpdatableControlContainer, IUpdatableBackstageContainer
	{
		#region Properties
		protected string GroupName;
		private OrderedDictionary<string, IBackstageControl> _controls;
		/// <summary>
		/// Each read builds a fresh copy wrapped read-only, so callers cannot change _controls
		/// through it, and the copy does not follow later adds or updates.
		/// </summary>
		public IReadOnlyDictionary<string, IBackstageControl> Controls
		{
			get
			{
				// Return a new Dictionary containing all controls
				Dictionary<string, IBackstageControl> controls = new Dictionary<string, IBackstageControl>(_controls.Count);
				foreach (KeyValuePair<string, IBackstageControl> control in _controls)
				{
					controls.Add(control.Key, control.Value);
				}

				return new System.Collections.ObjectModel.ReadOnlyDictionary<string, IBackstageControl>(controls);
			}
		}

		#endregion



		#region Methods
		/// <summary>
		/// Returns a new list of the values only, so changing the list does not touch _controls.
		/// </summary>
		public List<IBackstageControl> GetControls()
		{
			// Return a new List containing all controls
			List<IBackstageControl> controls = new List<IBackstageControl>();
			foreach (KeyValuePair<string, IBackstageControl> control in _controls)
			{
				controls.Add(control.Value);
			}

			return controls;
		}

		/// <summary>
		/// Reads the enumerator from its current position to the end. An entry whose value is not
		/// an IBackstageControl is stored as null, and GetXML skips it.
		/// </summary>
		public void UpdateControls(IEnumerator<KeyValuePair<string, ICustomUiElement>> enumerator)
		{
			OrderedDictionary<string, IBackstageControl> controls = new OrderedDictionary<string, IBackstageControl>();
			while (enumerator.MoveNext())
			{
				controls.Add(enumerator.Current.Key, enumerator.Current.Value as IBackstageControl);
			}
			// The new set replaces the old one only after the whole enumerator has been read, so
			// _controls keeps the previous controls until then.
			_controls = controls;
		}

		/// <summary>
		/// Used by the MenuGroup so it can refresh the MenuItems.
		/// </summary>
		/// <param name="backstageControls"></param>
		public void UpdateControls(List<IBackstageControl> backstageControls)
		{
			// Clear the controls list
			_controls.Clear();

			// Add the list of controls to the internal list
			foreach (IBackstageControl bsControl in backstageControls)
			{
				// Keys come from each control's Id, whereas the enumerator overload keeps the keys
				// the enumerator supplies.
				_controls.Add(bsControl.Id, bsControl);
			}
		}

		public BackstageGroupItems(string iGroupName)
		{
			GroupName = iGroupName;
			_controls = new OrderedDictionary<string, IBackstageControl>();
		}

		public void AddButton(IBackstageButton iButton)
		{
			_controls.Add(iButton.Id, iButton);
		}

		public void AddCheckBox(IBackstageCheckBox iCheckBox)
		{
			_controls.Add(iCheckBox.Id, iCheckBox);
		}

		/// <summary>
		/// The Add methods that take ICustomUiElement cast to IBackstageControl and throw
		/// InvalidCastException for an element that does not implement it.
		/// </summary>
		public void AddComboBox(ICustomUiElement iComboBox)
		{
			_controls.Add(iComboBox.Id, (IBackstageControl)iComboBox);
		}

		public void AddDropDown(ICustomUiElement iDropDown)
		{
			_controls.Add(iDropDown.Id, (IBackstageControl)iDropDown);
		}

		public void AddEditBox(ICustomUiElement iEditBox)
		{
			_controls.Add(iEditBox.Id, (IBackstageControl)iEditBox);
		}

		public void AddGroupBox(ICustomUiElement iGroupBox)
		{
			_controls.Add(iGroupBox.Id, (IBackstageControl)iGroupBox);
		}

		public void AddHyperlink(ICustomUiElement iHyperlink)
		{
			_controls.Add(iHyperlink.Id, (IBackstageControl)iHyperlink);
		}

		public void AddImageControl(ICustomUiElement iImageControl)
		{
			_controls.Add(iImageControl.Id, (IBackstageControl)iImageControl);
		}

		public void AddLabelControl(ICustomUiElement iLabelControl)
		{
			_controls.Add(iLabelControl.Id, (IBackstageControl)iLabelControl);
		}

		public void AddLayoutContainer(ICustomUiElement iLayoutContainer)
		{
			_controls.Add(iLayoutContainer.Id, (IBackstageControl)iLayoutContainer);
		}

		public void AddRadioGroup(ICustomUiElement iRadioGroup)
		{
			_controls.Add(iRadioGroup.Id, (IBackstageControl)iRadioGroup);
		}

		public string GetXML()
		{
			if (_controls == null || _controls.Count == 0)
				return string.Empty;

			//Build drawing information
			StringBuilder sb = new StringBuilder();
			// With GroupName "topItems" the output is <topItems>...</topItems>, with each
			// control's XML in between.
			sb.Append("<" + GroupName + ">");

			//Get controls to draw
			foreach (KeyValuePair<string, IBackstageControl> cKvp in _controls)
			{
				// A non-null value that does not derive from CustomUiElement makes this cast
				// throw.
				CustomUiElement control = (CustomUiElement)cKvp.Value;
				if (control != null)
					sb.Append(control.GetXML());
			}

			sb.Append("</" + GroupName + ">");

			return sb.ToString();
		}
		#endregion

	}
}

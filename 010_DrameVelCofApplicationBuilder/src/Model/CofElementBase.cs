using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using DrameVel.Cof.ApplicationBuilder.Model.Cof;
using DrameVel.Cof.ApplicationBuilder.Model.Custom;
using DrameVel.Cof.ApplicationBuilder.Utilities;
using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.CustomUI.Backstage;
using DrameVel.Cof.Core.CustomUI.ContextMenu;
using DrameVel.Cof.Core.CustomUI.ContextMenu.Controls;
using DrameVel.Cof.Core.CustomUI.Ribbon;
using DrameVel.Cof.Core.CustomUI.Ribbon.Controls;
using DrameVel.Cof.Framework;
using Microsoft.Office.Core;
using CofBackstageTab = DrameVel.Cof.ApplicationBuilder.Model.Cof.CofBackstageTab;
using CofGroup = DrameVel.Cof.ApplicationBuilder.Model.Cof.CofGroup;
using CofMenu = DrameVel.Cof.ApplicationBuilder.Model.Cof.CofMenu;
using CustomButton = DrameVel.Cof.ApplicationBuilder.Model.Custom.CustomButton;
using CustomGroup = DrameVel.Cof.ApplicationBuilder.Model.Custom.CustomGroup;
using CustomMenu = DrameVel.Cof.ApplicationBuilder.Model.Custom.CustomBackstageMenuGroup;
using CustomMenuSeparator = DrameVel.Cof.ApplicationBuilder.Model.Custom.CustomMenuSeparator;
using CustomSeparator = DrameVel.Cof.ApplicationBuilder.Model.Custom.CustomSeparator;
using CustomSplitButton = DrameVel.Cof.ApplicationBuilder.Model.Custom.CustomSplitButton;
using CustomTab = DrameVel.Cof.ApplicationBuilder.Model.Custom.CustomTab;
using CustomToggleButton = DrameVel.Cof.ApplicationBuilder.Model.Custom.CustomToggleButton;
using Enum = DrameVel.Cof.ApplicationBuilder.Model.Enum;
using Image = System.Drawing.Image;
using ImageDataProperty = DrameVel.Cof.ApplicationBuilder.Model.Properties.ImageDataProperty;
using ImageProperty = DrameVel.Cof.ApplicationBuilder.Model.Properties.ImageProperty;
using InsertPosition = DrameVel.Cof.Interfaces.CustomUI.Ribbon.InsertPosition;
using LabelProperty = DrameVel.Cof.ApplicationBuilder.Model.Properties.LabelProperty;
using Property = DrameVel.Cof.ApplicationBuilder.Model.Properties.Property;
using PropertiesContainer = DrameVel.Cof.ApplicationBuilder.Model.Properties.PropertiesContainer;
using SupportImageProperties = DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportImageProperties;
using ISupportLabelProperty = DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportLabelProperty;
using ICustomUiElement = DrameVel.Cof.Interfaces.CustomUI.Ribbon.ICustomUiElement;
using IBackstageControl = DrameVel.Cof.Interfaces.CustomUI.Backstage.IBackstageControl;
using ICofElement = DrameVel.Cof.ApplicationBuilder.Model.Interfaces.ICofElement;
using LocalisationGlobals = DrameVel.Cof.Interfaces.Localisation.LocalisationGlobals;
using TraceLog = DrameVel.Cof.Interfaces.Logging.TraceLog;
using ISupportIsDefinitiveProperty = DrameVel.Cof.Interfaces.CustomUI.Backstage.ISupportIsDefinitiveProperty;
using ISupportDescriptionProperty = DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportDescriptionProperty;
using ISupportIgnoreSizeProperty = DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportIgnoreSizeProperty;
using ISupportMacro = DrameVel.Cof.ApplicationBuilder.Model.Interfaces.ISupportMacro;
using ISupportHelperTextProperty = DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportHelperTextProperty;
using ISupportInsertPositionProperty = DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportInsertPositionProperty;
using ISupportMacroPressedState = DrameVel.Cof.ApplicationBuilder.Model.Interfaces.ISupportMacroPressedState;
using ISupportSizeProperty = DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportSizeProperty;
using ISupportVisibilityDependencies = DrameVel.Cof.Interfaces.CustomUI.Ribbon.ISupportVisibilityDependencies;
using IdProperty = DrameVel.Cof.ApplicationBuilder.Model.Properties.IdProperty;
using ISupportActivation = DrameVel.Cof.ApplicationBuilder.Model.Interfaces.ISupportActivation;
using ActivationStateProperty = DrameVel.Cof.ApplicationBuilder.Model.Properties.ActivationStateProperty;
using MacroPressedStateProperty = DrameVel.Cof.ApplicationBuilder.Model.Properties.MacroPressedStateProperty;
using VisibilityDependenciesProperty = DrameVel.Cof.ApplicationBuilder.Model.Properties.VisibilityDependenciesProperty;
using InsertPositionProperty = DrameVel.Cof.ApplicationBuilder.Model.Properties.InsertPositionProperty;
using MacroProperty = DrameVel.Cof.ApplicationBuilder.Model.Properties.MacroProperty;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
	/// <summary>
	///     The base class from which all other controls in the application builder are derived.
	/// </summary>
	[XmlInclude(typeof(Tab))]
	[XmlInclude(typeof(Group))]
	[XmlInclude(typeof(Control))]
	[XmlInclude(typeof(CofBackstageTab))]
	[XmlInclude(typeof(BackstageColumn))]
	public abstract class CofElementBase : PropertiesContainer, ICofElement, ISupportLabelProperty
	{
		#region Fields

		private List<CofElementBase> _controls;
		#endregion

		#region Properties

		/// <summary>
		///     The id of the Cof-Element.
		/// </summary>
		[XmlIgnore]
		public string Id
		{
			get
			{
				var idProperty = GetProperty<IdProperty>();
				return idProperty.Value as string;
			}
			set { SetPropertyValue<IdProperty>(value); }
		}

		/// <summary>
		///     The displayed text.
		/// </summary>
		[XmlIgnore]
		public string Label
		{
			get
			{
				// Separators, menu separators and backstage menu groups always return a fixed
				// localized text. A stored LabelProperty is ignored for them, although the setter
				// still writes it.
				if (this is CustomSeparator)
				{
					//hardcoded text should not be localized since the desktop part of the application builder is not localizable either.
					//But since standard cof elements do not have any labels by default they can be created and are just added to the document without a label.
					//Therefore we need predefined texts even if the desktop part of the application builder is not usable
					return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.Separator", "Separator");
				}
				else if (this is CustomMenuSeparator)
				{
					return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.MenuSeparator", "Menu Separator");
				}
				else if (this is CustomMenu)
				{
					return LocalisationGlobals.CofTexts.GetLocalizedText("lbl.MenuGroup", "Menu Group");
				}

				// This throws if the element has no LabelProperty, since the property is
				// dereferenced without a null check.
				var labelProperty = GetProperty<LabelProperty>();
				return labelProperty.Value as string;
			}
			set { SetPropertyValue<LabelProperty>(value); }
		}

		/// <summary>
		///     Indicates if this element is a design tab.
		/// Design tab are visible for the user in the application builder but not in wordat.
		/// </summary>
		[XmlIgnore]
		public bool IsDesignTab { get; set; } = false;

		/// <summary>
		///     Indicates if the handler is on a design tab.
		/// </summary>
		/// <param name="rootElementId">the id of the root element</param>
		/// <returns>true if the handler is on a design tab</returns>
		public bool IsOnDesignTab(string rootElementId = "")
		{
			// An element explicitly flagged as a design tab short-circuits the id checks below.
			if (IsDesignTab)
			{
				return IsDesignTab;
			}
			else if (Id.Contains("dramevel.ip.bi.analysis.design.menu"))
			{
				return true;
			}
			else if (rootElementId.Contains("dramevel.ip.bi.analysis.design.menu") && Id.Contains("Ribbon.AOPlugin.Analysis"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		///     Returns the image for this CofElement. If the artefact is an ontext menu only the icon with the same name as this
		///     cofElement without submenus is returned.
		/// </summary>
		/// <param name="artefact"></param>
		/// <returns>The image of tnhis CofElement</returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public BitmapImage GetImage(CofArtefact artefact)
		{
			// Id is read once here and then not used again in this method; image lookups further
			// down read Id themselves.
			var id = Id;

			//Custom Controls:
			if (IsCustomControl)
			{
				var imageDataProperty = GetProperty<ImageDataProperty>();
				// A non-empty image data property wins over the image file name, so an image
				// already loaded or cached is returned without touching the disk or the profile.
				if (imageDataProperty != null && !imageDataProperty.IsEmpty)
				{
					// Only a BitmapImage display value counts as cached; any other display value
					// falls through to the file-based lookup.
					if (imageDataProperty.DisplayValue is BitmapImage image)
					{
						return image;
					}
				}

				var imageProperty = GetProperty<ImageProperty>();
				// A custom control without an ImageProperty has no image at all, so null is
				// returned here and no native image is looked up.
				if (imageProperty == default(ImageProperty))
				{
					return null;
				}

				var imageName = imageProperty.Value as string;

				var directory = Path.GetDirectoryName(ProfileManager.CurrentProfile.Path);
				// An empty image name falls back to the native control image of the current
				// artefact.
				if (String.IsNullOrEmpty(imageName))
				{
					return GetControlImage(artefact);
				}

				BitmapImage bitmap = null;
				// For an embedded profile the image comes from the profile itself first. The
				// directory is then switched to the user profile directory, so a miss in the
				// embedded profile is retried from that directory's image folder, not from the
				// folder next to the profile file.
				if (ProfileManager.CurrentProfile is EmbeddedProfile embeddedProfile)
				{
					bitmap = embeddedProfile.GetImageFromEmbeddedProfile(imageName, FrameworkGlobals.CofOfficeApplication.OfficeApplication);
					directory = AppBuilderConfiguration.AppBuilderUserProfileDirectory.Value;
				}

				if (bitmap == null)
				{
					// The path is built as <directory>\<ImageDirectory>\<imageName>, and it is
					// only loaded when both the directory and the file exist, so a missing file
					// ends in the native fallback rather than an exception.
					if (!String.IsNullOrEmpty(directory) && Directory.Exists(directory))
					{
						var path = Path.Combine(directory, Globals.Instance.ImageDirectory, imageName);
						if (!String.IsNullOrEmpty(path) && File.Exists(path))
						{
							bitmap = new BitmapImage(new Uri(path));
						}
					}
				}

				if (bitmap != null)
				{
					// The loaded bitmap is cached only into an empty image data property, so the
					// next call returns at the early exit above. An existing value is never
					// overwritten.
					if (imageDataProperty != null && imageDataProperty.IsEmpty)
					{
						imageDataProperty.DisplayValue = bitmap;
					}

					return bitmap;
				}
				return GetControlImage(artefact); //fallback
			}

			//Cof Controls:
			return GetControlImage(artefact);
		}
		/// <summary>
		/// The name of the Cof control.
		/// </summary>
		[XmlIgnore]
		public string Name { get; set; }

		/// <summary>
		///     Indicates if the compontent is visible.
		/// </summary>
		public bool IsVisible { get; set; }

		/// <summary>
		///     Indicates if this control is a custom control or not. If this is false, this control is a control from the cof.xsd.
		/// </summary>
		[XmlIgnore]
		public bool IsCustomControl { get; set; }

		/// <summary>
		///     Indicates if the tab has only custom child controls.
		/// </summary>
		[XmlIgnore]
		public bool HasOnlyCustomSubControls
		{
			get
			{
				if (HasChildren)
				{
					// ReSharper disable once LoopCanBeConvertedToQuery
					foreach (var child in _controls)
					{
						// This is recursive: one non-custom control anywhere below this element
						// makes the whole result false. An element with no children counts as
						// having only custom sub-controls.
						if (!child.IsCustomControl || !child.HasOnlyCustomSubControls)
						{
							return false;
						}
					}
				}

				return true;
			}
		}

		/// <summary>
		///     Indicates if this control is a configurable control or not.
		/// </summary>
		public bool IsConfigurableControl { get; set; }

		/// <summary>
		///     Stores the additional information for grouped controls.
		/// </summary>
		public GroupedControlInfo GroupedControlInfo { get; set; }

		/// <summary>
		///     The stored type of the control.
		/// </summary>
		public Enum.ControlType Type { get; set; }

		/// <summary>
		///     All Child <see cref="CofElementBase" />.
		/// </summary>
		[XmlIgnore]
		public ReadOnlyCollection<ICofElement> Controls { get { return _controls?.OfType<ICofElement>().ToList().AsReadOnly(); } }

		/// <summary>
		/// This is the only member the XmlSerializer sees for the children. It hands out the live
		/// list, so a deserialized list becomes the child list directly.
		/// </summary>
		[XmlArray("CofElements")] public List<CofElementBase> ControlsForXmlSerialization { get { return _controls; } set { _controls = value; } }
		#endregion

		#region Methods

		/// <summary>
		///     Returns the child element at the specified index.
		/// </summary>
		/// <param name="index">The index of the child element to return.</param>
		/// <returns>The child element at the specified index.</returns>
		public ICofElement ControlAt(int index)
		{
			// An index past the end yields null instead of throwing.
			if (_controls != null && index < _controls.Count)
			{
				return _controls[index];
			}

			return null;
		}

		/// <summary>
		///     Fills the properties for this element only if not already done.
		///     This method is intended for properties which are available in the cof.xsd
		///     and in the current version of the application builder.
		/// </summary>
		public void UpdateProperties()
		{
			// An element without any properties gets the full set from FillProperties. The steps
			// below only patch elements loaded from older projects, whose property lists lack
			// entries added since.
			if (_properties == null || _properties.Count == 0)
			{
				FillProperties();
				return;
			}

			// Backstage columns are always treated as custom. If they support labels but have
			// none, they get a LabelProperty seeded with Name so they still show a caption.
			if (Type == Enum.ControlType.FirstColumn || Type == Enum.ControlType.SecondColumn)
			{
				IsCustomControl = true;
				if (this is ISupportLabelProperty && GetProperty<LabelProperty>() == null)
				{
					_properties.Add(new LabelProperty());
					SetPropertyValue<LabelProperty>(Name);
				}
			}

			if (this is ISupportMacroPressedState && GetProperty<MacroPressedStateProperty>() == null)
			{
				// The pressed-state property is placed directly after the macro property so the
				// two stay adjacent in the property list. Without a macro property it goes to the
				// end.
				var index = _properties.FindIndex(p => p is MacroProperty);
				if (index != -1)
				{
					_properties.Insert(index + 1, new MacroPressedStateProperty());
				}
				else
				{
					_properties.Add(new MacroPressedStateProperty());
				}
			}

			if (this is SupportImageProperties) // Special Case for older project the properties doesn't contain the  image properties.
			{
				if (GetProperty<ImageProperty>() == null)
				{
					_properties.Add(new ImageProperty());
				}

				if (GetProperty<ImageDataProperty>() == null)
				{
					_properties.Add(new ImageDataProperty());
				}
			}

			if (this is ISupportActivation && GetProperty<ActivationStateProperty>() == null)
			{
				_properties.Add(new ActivationStateProperty());
			}

			if (this is ISupportVisibilityDependencies && GetProperty<VisibilityDependenciesProperty>() == null)
			{
				_properties.Add(new VisibilityDependenciesProperty());
			}

			if (this is ISupportInsertPositionProperty &&
			    GetProperty<InsertPositionProperty>() == null)
			{
				_properties.Add(new InsertPositionProperty());
			}

			// Children are patched too, so calling this on a root upgrades the whole tree.
			if (HasChildren)
			{
				foreach (var controlBase in _controls)
				{
					controlBase.UpdateProperties();
				}
			}
		}

		/// <summary>
		///     Adds the specified element to the end of the controls of this element.
		/// </summary>
		/// <param name="element">The element to be added.</param>
		public virtual void AddChild(ICofElement element)
		{
			AddChild(element, null, null);
		}

		/// <summary>
		///     Inserts the specified element after the and before element with the specified ids.
		/// </summary>
		/// <param name="element">The element to be inserted.</param>
		/// <param name="insertElementAfterElementId">The element to insert the element after.</param>
		/// <param name="insertElementBeforeElementId">The element to insert the element before.</param>
		public virtual void AddChild(ICofElement element, string insertElementAfterElementId, string insertElementBeforeElementId)
		{
			if (element == null)
			{
				return;
			}

			if (_controls == null)
			{
				_controls = new List<CofElementBase>();
			}

			// An empty child list, or no anchor ids at all, means plain append.
			if (_controls.Count == 0 || (String.IsNullOrEmpty(insertElementAfterElementId) && String.IsNullOrEmpty(insertElementBeforeElementId)))
			{
				// A passed element that is not a CofElementBase is added as a null entry, because
				// the cast yields null.
				_controls.Add(element as CofElementBase);
				return;
			}

			var insertAt = 0;
			var insertBefore = false;
			var insertAfter = false;
			// The scan stops at the first child matching either anchor. If the "before" anchor
			// comes first in the list, the element goes before it even when an "after" anchor
			// exists further down.
			for (; insertAt < _controls.Count; insertAt++)
			{
				if (_controls.ElementAt(insertAt).Id == insertElementAfterElementId)
				{
					insertAfter = true;
					break;
				}

				if (_controls.ElementAt(insertAt).Id == insertElementBeforeElementId)
				{
					insertBefore = true;
					break;
				}
			}

			// Example: for children [A, B, C] with after = "B", insertAt is 1 and the element
			// lands at index 2, giving [A, B, X, C].
			if (insertAfter)
			{
				_controls.Insert(insertAt + 1, element as CofElementBase);
			}
			else
			{
				if (insertBefore)
				{
					_controls.Insert(insertAt, element as CofElementBase);
				}
				else
				{
					// If neither anchor id is found, the element is appended rather than dropped.
					_controls.Add(element as CofElementBase);
				}
			}
		}

		/// <summary>
		///     Removes the specified element from the controls of this element.
		/// </summary>
		/// <param name="element">The element to be removed from the controls of this element.</param>
		/// <returns>True if the element was removed.</returns>
		public bool RemoveChild(ICofElement element)
		{
			if (element == null)
			{
				return false;
			}

			if (!HasChildren)
			{
				return false;
			}

			// Matching is by Id, not by reference, so the first element with an equal id is
			// removed, searching depth-first through nested children.
			foreach (var control in _controls)
			{
				if (control.Id == element.Id)
				{
					// The method returns right after removing the element, so the foreach never
					// continues over the list it just modified.
					_controls.Remove(control as CofElementBase);
					return true;
				}

				if (control.HasChildren && control.RemoveChild(element))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		///     Changes the index of the control for the child element with the specified ID by the specified offset.
		/// </summary>
		/// <param name="element">The cof element with the control the index should be changed.</param>
		/// <param name="offset">The value to change the index by.</param>
		/// <returns></returns>
		public bool MoveUpDown(ICofElement element, int offset)
		{
			if (!HasChildren)
			{
				return false;
			}

			for (int i = 0; i < _controls.Count; i++)
			{
				// Elements are found by Id. The element and its neighbour at i + offset swap
				// places; the offset is not clamped here, so callers pass only offsets that stay
				// inside the list.
				var temp = _controls[i];
				if (temp.Id == element.Id)
				{
					var otherElement = _controls[i + offset];

					_controls[i + offset] = temp;
					_controls[i] = otherElement;

					//Update the Type of the Controls
					if (temp is BackstageColumn)
					{
						if (offset > 0)
						{
							_controls[i + offset].Type = Enum.ControlType.SecondColumn;
							_controls[i].Type = Enum.ControlType.FirstColumn;
						}
						else if (offset < 0)
						{
							_controls[i + offset].Type = Enum.ControlType.FirstColumn;
							_controls[i].Type = Enum.ControlType.SecondColumn;
						}
					}

					return true;
				}
			}

			return false;
		}

		/// <summary>
		///     Moves the current control to the destination. If an index is specified the element will be moved to the specified
		///     index. If <paramref name="after" /> is false the element will be moved before the specified destination and if it
		///     is true it will be moved after the specified destination. The destination can not be null. If <paramref name="after" />  is null,
		///     the destination will be added to the end of the controls list.
		///     Group controls that have a master-slave relationship are moved along.
		/// </summary>
		/// <param name="currentParent">The parent of the current element.</param>
		/// <param name="destination">The element where the moved element is inserted after/before.</param>
		/// <param name="destinationParent">The parent cof element of the destination.</param>
		/// <param name="after">if true, the element will be moved after, if false it will be moved before.</param>
		/// <returns>True if the element was moved, false otherwise.</returns>
		public bool MoveTo(ICofElement currentParent, ICofElement destination, ICofElement destinationParent, bool? after)
		{
			// The element is detached from its parent first. If it is not found there, nothing
			// moves and false is returned.
			if (!currentParent.RemoveChild(this))
			{
				return false;
			}

			bool insertAt = false;
			int destinationIdx = -1;

			if (after.HasValue)
			{
				// The destination index is looked up only after the removal, so it already
				// reflects the shortened list when source and destination share a parent.
				destinationIdx = destinationParent.FindIndex(destination);
				if (destinationIdx >= 0)
				{
					// If the destination is a master control, its slave controls that directly
					// follow it (for "after") or precede it (for "before") are skipped over, so
					// the moved element never lands between a master and its slaves.
					destinationIdx += GetGroupedControlOffset(destination, destinationParent, destinationIdx, after.Value);
					if (after.Value)
					{
						// For "after", the element goes one past the destination or past its last
						// slave. Example: master at index 2 with two slaves at 3 and 4 gives an
						// offset of 2, and the insert index becomes 2 + 2 + 1 = 5.
						destinationIdx++;
					}

					if (destinationParent.InsertAt(destinationIdx, this))
					{
						insertAt = true;
					}
				}
			}

			// If no position was requested, the destination was not found, or InsertAt refused the
			// type, the element is appended to the destination parent instead.
			if (!insertAt && destinationParent != null)
			{
				destinationParent.AddChild(this);
				// Appending puts the element last, so its index is Count - 1. The slaves below are
				// then inserted right after it.
				destinationIdx = destinationParent.Controls.Count - 1;
				insertAt = true;
			}

			if (insertAt && destinationIdx >= 0)
			{
				//set destinationIdx so that the slave element is appended.
				if (ProfileManager.TryGetSlaveControls(Id, out List<string> arrSlaveIds))
				{
					// The slaves of the moved element are inserted just after it.
					destinationIdx++;
					// Slaves are inserted in reverse order at the same index, so each one pushes
					// the previous one down and the final order matches the order in arrSlaveIds.
					for (int i = arrSlaveIds.Count - 1; i >= 0; i--)
					{
						ICofElement tempControl = currentParent.GetChild(arrSlaveIds[i]);
						// A slave is looked up under the old parent, and is moved only if the new
						// parent accepts its type. Otherwise it stays behind in the old parent.
						if (tempControl != null && destinationParent.CanContain(tempControl.Type)) //if the destinationParent can't contain the child do not move the child
						{
							if (currentParent.RemoveChild(tempControl))
							{
								destinationParent.InsertAt(destinationIdx, tempControl);
							}
						}
					}
				}

				// This returns true even if some slaves could not be moved.
				return true;
			}

			return false;
		}


		/// <summary>
		///     Returns a copy of all childen in a list.
		/// </summary>
		/// <returns>Copy of all children in a list</returns>
		internal IList<CofElementBase> GetChildren()
		{
			// This returns a copy, so callers can change the tree while iterating over it. It is
			// never null.
			return _controls?.ToList() ?? new List<CofElementBase>();
		}

		/// <summary>
		///     Returns the number of grouped elements nested in the destinationParent element between the start destination
		///     element and the after specified destination index.
		/// </summary>
		/// <param name="destination"></param>
		/// <param name="destinationParent"></param>
		/// <param name="destinationIndex">The start index.</param>
		/// <param name="after">true for positive offset, false for negative offset calculation.</param>
		/// <returns></returns>
		protected int GetGroupedControlOffset(ICofElement destination, ICofElement destinationParent, int destinationIndex, bool after)
		{
			// Only a master control that has at least one slave can shift the destination index.
			// Every other destination gives an offset of 0.
			if (!ProfileManager.IsMasterControl(destination.Id))
			{
				return 0;
			}

			if (!ProfileManager.TryGetSlaveControls(destination.Id, out List<string> slaveIds) || slaveIds == null || slaveIds.Count == 0)
			{
				return 0;
			}

			var step = after ? 1 : -1;
			var idx = destinationIndex;
			var offset = 0;
			// The walk stops at either end of the list or at the first non-slave element, and
			// counts only contiguous slaves. For "before" the result is zero or negative.
			while ((!after && idx > 0) || (after && idx < destinationParent.Controls.Count - 1))
			{
				idx += step;
				ICofElement tempElement = destinationParent.Controls[idx];
				// A slave that is separated from its master by another element is not counted,
				// because the walk stops at the first non-slave.
				if (!slaveIds.Contains(tempElement.Id))
				{
					break;
				}

				offset += step;
			}

			return offset;
		}

		/// <summary>
		///     Inserts the specified element at the specified position to the children.
		/// </summary>
		/// <param name="index">The position the <paramref name="element" /> should be inserted at.</param>
		/// <param name="element">The element to be inserted.</param>
		/// <returns>True if the element was inserted.</returns>
		public bool InsertAt(int index, ICofElement element)
		{
			// The type check comes first, so an element whose type this parent does not accept is
			// rejected before anything is changed.
			if (!CanContain(element.Type))
			{
				return false;
			}

			var cofElement = element as CofElementBase;
			if (cofElement == null)
			{
				return false;
			}

			if (_controls == null)
			{
				_controls = new List<CofElementBase>();
			}

			// The index is clamped rather than rejected: a negative index inserts at the front,
			// and an index past Count appends. Example: with 3 children, index 7 appends at
			// position 3.
			if (index >= 0 && index <= _controls.Count)
			{
				_controls.Insert(index, cofElement);
			}
			else
			{
				if (index < 0)
				{
					_controls.Insert(0, cofElement);
				}
				else
				{
					_controls.Add(cofElement);
				}
			}

			return true;
		}

		/// <summary>
		///     Moves the cof element with the specified id from the tab element with the specified id into the specified group
		///     element.
		/// </summary>
		/// <param name="elementId">The id of the child element to move.</param>
		/// <param name="tabElement"></param>
		/// <param name="destGroupElement">The destination group control, which gets the child element.</param>
		/// <returns>True if the element was moved.</returns>
		public bool MoveChildControlToGroup(string elementId, ICofElement tabElement, ICofElement destGroupElement)
		{
			// The child is searched recursively below this element. tabElement is not used for the
			// lookup. The child is attached to the group only after it was detached successfully.
			var child = GetChild(elementId);
			if (child != null && RemoveChild(child))
			{
				// AddChild appends and does not check CanContain, so the group accepts any type
				// here.
				destGroupElement.AddChild(child);
				return true;
			}

			return false;
		}

		/// <summary>
		///     Returns the child with the specified ID.
		/// </summary>
		/// <param name="elementId">The ID of the child element.</param>
		/// <returns>The child specified with <paramref name="elementId" />, or null if not found.</returns>
		public ICofElement GetChild(string elementId)
		{
			if (!HasChildren)
			{
				return null;
			}

			// This is a depth-first search that returns the first element with a matching Id.
			// Children are checked before later siblings of their parent.
			foreach (var control in _controls)
			{
				if (control.Id == elementId)
				{
					return control;
				}

				ICofElement foundChild = control.GetChild(elementId);
				if (foundChild != null)
				{
					return foundChild;
				}
			}

			return null;
		}

		/// <summary>
		///     Creates a new cof element without any child elements that is a clone of this element.
		/// </summary>
		/// <returns>The cloned element.</returns>
		public virtual ICofElement CloneWithoutChildren()
		{
			// The concrete class is chosen from Type and IsCustomControl alone. Children are not
			// copied, so the clone starts with no child list.
			var clonedCofElement = CofElementBase.CreateCofElement(Type, IsCustomControl);
			if (clonedCofElement == null)
			{
				return null;
			}

			// CreateCofElement never returns null in the shown code, so the check above only
			// guards against other implementations.
			CloneProperties(clonedCofElement);
			return clonedCofElement;
		}

		/// <summary>
		///     Clones this elements and copies its properties to the specified element.
		/// </summary>
		/// <param name="clonedCofElement"></param>
		public void CloneProperties(CofElementBase clonedCofElement)
		{
			if (clonedCofElement == null)
			{
				return;
			}

			// Type and IsCustomControl are copied again even though the factory got them, because
			// the factory may fall back to CofControl, whose own Type would otherwise differ.
			clonedCofElement.GroupedControlInfo = GroupedControlInfo;
			clonedCofElement.IsConfigurableControl = IsConfigurableControl;
			clonedCofElement.IsVisible = IsVisible;
			clonedCofElement.Name = Name;
			clonedCofElement.Type = Type;
			clonedCofElement.IsCustomControl = IsCustomControl;
			// Properties are passed to InitializeProperties instead of the list being assigned, so
			// the clone gets its own property set.
			clonedCofElement.InitializeProperties(Properties);
		}

		/// <summary>
		///     Create a new CofElement by the specified control type and whether it is a custom control.
		/// </summary>
		/// <param name="type">The type of the new cof element.</param>
		/// <param name="isCustomControl">Controls whether the new element should be custom control or not</param>
		/// <returns>The new cof element.</returns>
		private static CofElementBase CreateCofElement(Enum.ControlType type, bool isCustomControl)
		{
			// Combinations without a dedicated class, for example a non-custom Button or a custom
			// Menu, break out of the switch and become a generic CofControl.
			switch (type)
			{
				case Enum.ControlType.BackstageGroupButton:
					if (isCustomControl)
					{
						return new CustomBackstageGroupButton();
					}

					break;

				case Enum.ControlType.BackstageGroupMenu:
					if (isCustomControl)
					{
						return new CustomBackstageGroupMenu();
					}

					break;

				case Enum.ControlType.Group:
					if (isCustomControl)
					{
						return new CustomGroup();
					}
					else
					{
						return new CofGroup();
					}
				case Enum.ControlType.BackstageTab:
					if (isCustomControl)
					{
						return new CustomBackstageTab();
					}
					else
					{
						return new CofBackstageTab();
					}
				case Enum.ControlType.Tab:
					if (isCustomControl)
					{
						return new CustomTab();
					}
					else
					{
						return new CofTab();
					}
				case Enum.ControlType.SidePanel:
					// A side panel is always a CofSidePanel; the custom flag is ignored for it.
					return new CofSidePanel();
				case Enum.ControlType.Menu:
					if (!isCustomControl)
					{
						return new CofMenu();
					}

					break;

				case Enum.ControlType.Button:
					if (isCustomControl)
					{
						return new CustomButton();
					}

					break;

				case Enum.ControlType.Separator:
					if (isCustomControl)
					{
						return new CustomSeparator();
					}

					break;

				case Enum.ControlType.MenuSeparator:
					if (isCustomControl)
					{
						return new CustomMenuSeparator();
					}

					break;

				case Enum.ControlType.MenuGroup:
					if (isCustomControl)
					{
						return new CustomBackstageMenuGroup();
					}

					break;

				case Enum.ControlType.ToggleButton:
					if (isCustomControl)
					{
						return new CustomToggleButton();
					}

					break;

				case Enum.ControlType.SplitButton:
					if (isCustomControl)
					{
						return new CustomSplitButton();
					}

					break;
				default:
					return new CofControl();
			}

			return new CofControl();
		}

		/// <summary>
		///     Finds the index of the child element specified with the <paramref name="element" /> instance.
		/// </summary>
		/// <param name="element">The child to be found.</param>
		/// <returns>The zero-based index of the specified child fr the <paramref name="element" />, or -1 if not found.</returns>
		public int FindIndex(ICofElement element)
		{
			if (_controls == null)
			{
				return -1;
			}

			for (int i = 0; i < _controls.Count; i++)
			{
				if (_controls[i].Id == element.Id)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		///     Indicates if this control has child elements or not.
		/// </summary>
		public bool HasChildren
		{
			get
			{
				if (_controls == null)
				{
					return false;
				}

				return _controls.Count > 0;
			}
		}

		/// <summary>
		///     Returns the type for the specified control type.
		/// </summary>
		/// <param name="controlType">The control type to return the <see cref="Enum.ControlType" /> for.</param>
		/// <param name="artefact">The current artefact.</param>
		/// <returns>The type for the specified control type.</returns>
		internal static Enum.ControlType GetType(string controlType, CofArtefact artefact)
		{
			switch (controlType)
			{
				case "box":
					return Enum.ControlType.Box;
				case "button":
					return Enum.ControlType.Button;
				case "buttonGroup":
					return Enum.ControlType.ButtonGroup;
				case "checkBox":
					return Enum.ControlType.CheckBox;
				case "comboBox":
					return Enum.ControlType.ComboBox;
				case "command":
					return Enum.ControlType.Command;
				case "commands":
					return Enum.ControlType.Commands;
				case "contextualTabs":
					return Enum.ControlType.ContextualTabs;
				case "control":
					return Enum.ControlType.Control;
				case "customUI":
					return Enum.ControlType.CustomUi;
				case "dialogBoxLauncher":
					return Enum.ControlType.DialogBoxLauncher;
				case "documentControls":
					return Enum.ControlType.DocumentControls;
				case "dropDown":
					return Enum.ControlType.DropDown;
				case "dynamicMenu":
					return Enum.ControlType.DynamicMenu;
				case "editBox":
					return Enum.ControlType.EditBox;
				case "firstColumn":
					return Enum.ControlType.FirstColumn;
				case "item":
					return Enum.ControlType.Item;
				case "gallery":
					return Enum.ControlType.Gallery;
				case "group":
					// In the backstage artefact a "group" element is modelled as a
					// BackstageGroupButton and a "tab" element as a BackstageTab. Everywhere else
					// they stay Group and Tab.
					if (artefact.Equals(CofArtefact.BackstageArtefact))
					{
						return Enum.ControlType.BackstageGroupButton;
					}

					return Enum.ControlType.Group;
				case "labelControl":
					return Enum.ControlType.LabelControl;
				case "menu":
					return Enum.ControlType.Menu;
				case "menuGroup":
					return Enum.ControlType.MenuGroup;
				case "menuSeparator":
					return Enum.ControlType.MenuSeparator;
				case "officeMenu":
					return Enum.ControlType.OfficeMenu;
				case "primaryItem":
					return Enum.ControlType.PrimaryItem;
				case "qat":
					return Enum.ControlType.Qat;
				case "ribbon":
					return Enum.ControlType.Ribbon;
				case "secondColumn":
					return Enum.ControlType.SecondColumn;
				case "separator":
					return Enum.ControlType.Separator;
				case "sharedControls":
					return Enum.ControlType.SharedControls;
				case "splitButton":
					return Enum.ControlType.SplitButton;
				case "tab":
					if (artefact.Equals(CofArtefact.BackstageArtefact))
					{
						return Enum.ControlType.BackstageTab;
					}

					return Enum.ControlType.Tab;
				case "tabs":
					return Enum.ControlType.Tabs;
				case "tabSet":
					return Enum.ControlType.TabSet;
				case "toggleButton":
					return Enum.ControlType.ToggleButton;
				case "sidepanel":
					return Enum.ControlType.SidePanel;
				default:
					// Any element name not listed here throws, so an unknown element name in
					// parsed XML aborts the caller.
					throw new InvalidEnumArgumentException();
			}
		}

		/// <summary>
		///     Returns whether this element can contain the specified control type.
		/// </summary>
		/// <param name="controlType">Element to check if it can be contained by this element.</param>
		/// <returns>True if this element can contain another element of the specified control type, false otherwise.</returns>
		public virtual bool CanContain(Enum.ControlType controlType)
		{
			// Types that can have no children accept nothing. Every type that can have children
			// must be listed in the switch below, otherwise this throws.
			if (!Enum.ControlTypeExtension.CanHaveChildren(Type))
			{
				return false;
			}

			switch (Type)
			{
				case Enum.ControlType.Box:
					return CanBoxContain(controlType);
				case Enum.ControlType.ButtonGroup:
					return CanButtonGroupContain(controlType);
				case Enum.ControlType.ComboBox:
					return CanComboBoxContain(controlType);
				case Enum.ControlType.Commands:
					return CanCommandsContain(controlType);
				case Enum.ControlType.ContextualTabs:
					return CanContextualTabsContain(controlType);
				case Enum.ControlType.CustomUi:
					return CanCustomUiContain(controlType);
				case Enum.ControlType.DialogBoxLauncher:
					return CanDialogBoxLauncherContain(controlType);
				case Enum.ControlType.DocumentControls:
					return CanDocumentControlsContain(controlType);
				case Enum.ControlType.DropDown:
					return CanDropDownContain(controlType);
				case Enum.ControlType.FirstColumn:
					return CanFirstColumnContain(controlType);
				case Enum.ControlType.Gallery:
					return CanGalleryContain(controlType);
				case Enum.ControlType.BackstageGroupMenu:
					return CanBackstageGroupMenuContain(controlType);
				case Enum.ControlType.Group:
					return CanGroupContain(controlType);
				case Enum.ControlType.Menu:
					return CanMenuContain(controlType);
				case Enum.ControlType.OfficeMenu:
					return CanOfficeMenuContain(controlType);
				case Enum.ControlType.MenuGroup:
					return CanMenuGroupContain(controlType);
				case Enum.ControlType.Qat:
					return CanQatContain(controlType);
				case Enum.ControlType.Ribbon:
					return CanRibbonContain(controlType);
				case Enum.ControlType.SecondColumn:
					return CanSecondColumnContain(controlType);
				case Enum.ControlType.SharedControls:
					return CanSharedControlsContain(controlType);
				case Enum.ControlType.SplitButton:
					return CanSplitButtonContain(controlType);
				case Enum.ControlType.Tab:
					return CanTabContain(controlType);
				case Enum.ControlType.BackstageTab:
					return CanBackstageTabContain(controlType);
				case Enum.ControlType.Tabs:
					return CanTabsContain(controlType);
				case Enum.ControlType.TabSet:
					return CanTabSetContain(controlType);
				case Enum.ControlType.SidePanel:
					return CanSidePanelContain(controlType);

				default:
					// This throws for a type that ControlTypeExtension reports as able to have
					// children but that has no rule here.
					throw new InvalidEnumArgumentException();
			}
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the side panel.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the side panel.</param>
		/// <returns>True if the specified control tape can be contained in the side panle, false otherwise.</returns>
		private bool CanSidePanelContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.SidePanel;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the tab set.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the tab set.</param>
		/// <returns>True if the specified control tape can be contained in the tab set, false otherwise.</returns>
		private bool CanTabSetContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Tab;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the tabs.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the tabs.</param>
		/// <returns>True if the specified control tape can be contained in the tabs, false otherwise.</returns>
		private bool CanTabsContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Tab;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the tab.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the tab.</param>
		/// <returns>True if the specified control tape can be contained in the tab, false otherwise.</returns>
		private bool CanTabContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Group;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the tab.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the tab.</param>
		/// <returns>True if the specified control tape can be contained in the tab, false otherwise.</returns>
		private bool CanBackstageTabContain(Enum.ControlType controlType)
		{
			// A backstage tab holds only the two column types.
			return controlType == Enum.ControlType.FirstColumn ||
				   controlType == Enum.ControlType.SecondColumn;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the split button.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the split button.</param>
		/// <returns>True if the specified control tape can be contained in the split button, false otherwise.</returns>
		private bool CanSplitButtonContain(Enum.ControlType controlType)
		{
			// A split button accepts the same child types as a menu.
			return CanMenuContain(controlType);
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the shared controls.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the shared controls.</param>
		/// <returns>True if the specified control tape can be contained in the shared controls, false otherwise.</returns>
		private bool CanSharedControlsContain(Enum.ControlType controlType)
		{
			switch (controlType)
			{
				case Enum.ControlType.ButtonGroup:
				case Enum.ControlType.Control:
				case Enum.ControlType.Separator:
					return true;
			}

			return false;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the ribbon.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the ribbon.</param>
		/// <returns>True if the specified control tape can be contained in the ribbon, false otherwise.</returns>
		private bool CanRibbonContain(Enum.ControlType controlType)
		{
			switch (controlType)
			{
				case Enum.ControlType.ContextualTabs:
				case Enum.ControlType.OfficeMenu:
				case Enum.ControlType.Qat:
				case Enum.ControlType.Tabs:
					return true;
			}

			return false;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the second column.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the second column.</param>
		/// <returns>True if the specified control tape can be contained in the second column, false otherwise.</returns>
		private bool CanSecondColumnContain(Enum.ControlType controlType)
		{
			// The second column accepts the same child types as the first column.
			return CanFirstColumnContain(controlType);
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the qat.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the qat.</param>
		/// <returns>True if the specified control tape can be contained in the qat, false otherwise.</returns>
		private bool CanQatContain(Enum.ControlType controlType)
		{
			switch (controlType)
			{
				case Enum.ControlType.DocumentControls:
				case Enum.ControlType.SharedControls:
					return true;
			}

			return false;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the office menu.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the office menu.</param>
		/// <returns>True if the specified control tape can be contained in the office menu, false otherwise.</returns>
		private bool CanOfficeMenuContain(Enum.ControlType controlType)
		{
			switch (controlType)
			{
				case Enum.ControlType.Button:
				case Enum.ControlType.CheckBox:
				case Enum.ControlType.Control:
				case Enum.ControlType.DynamicMenu:
				case Enum.ControlType.Gallery:
				case Enum.ControlType.Menu:
				case Enum.ControlType.MenuSeparator:
				case Enum.ControlType.SplitButton:
				case Enum.ControlType.ToggleButton:
					return true;
			}

			return false;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the menu group.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the menu group.</param>
		/// <returns>True if the specified control tape can be contained in the menu group, false otherwise.</returns>
		private bool CanMenuGroupContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Button || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the menu.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the menu.</param>
		/// <returns>True if the specified control tape can be contained in the menu, false otherwise.</returns>
		private bool CanMenuContain(Enum.ControlType controlType)
		{
			switch (controlType)
			{
				case Enum.ControlType.Button:
				case Enum.ControlType.CheckBox:
				case Enum.ControlType.Control:
				case Enum.ControlType.DynamicMenu:
				case Enum.ControlType.Gallery:
				case Enum.ControlType.Menu:
				case Enum.ControlType.MenuGroup:
				case Enum.ControlType.MenuSeparator:
				case Enum.ControlType.SplitButton:
				case Enum.ControlType.ToggleButton:
					return true;
			}

			return false;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the drop down.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the drop down.</param>
		/// <returns>True if the specified control tape can be contained in the drop down, false otherwise.</returns>
		private bool CanDropDownContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Button || controlType == Enum.ControlType.Item;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the first column.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the first column.</param>
		/// <returns>True if the specified control tape can be contained in the first column, false otherwise.</returns>
		private bool CanFirstColumnContain(Enum.ControlType controlType)
		{
			// Columns hold only backstage groups, either the button or the menu variant.
			return controlType == Enum.ControlType.BackstageGroupButton || controlType == Enum.ControlType.BackstageGroupMenu;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the document controls.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the document controls.</param>
		/// <returns>True if the specified control tape can be contained in the document controls, false otherwise.</returns>
		private bool CanDocumentControlsContain(Enum.ControlType controlType)
		{
			switch (controlType)
			{
				case Enum.ControlType.Button:
				case Enum.ControlType.Control:
				case Enum.ControlType.Separator:
					return true;
			}

			return false;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the dialog box launcher.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the dialog box launcher.</param>
		/// <returns>True if the specified control tape can be contained in the dialog box launcher, false otherwise.</returns>
		private bool CanDialogBoxLauncherContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Button;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the custom UI.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the custom UI.</param>
		/// <returns>True if the specified control tape can be contained in the custom UI, false otherwise.</returns>
		private bool CanCustomUiContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Commands || controlType == Enum.ControlType.Ribbon;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the contextual tabs.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the contextual tabs.</param>
		/// <returns>True if the specified control tape can be contained in the contextual tabs, false otherwise.</returns>
		private bool CanContextualTabsContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.TabSet;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the commands.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the commands.</param>
		/// <returns>True if the specified control tape can be contained in the commands, false otherwise.</returns>
		private bool CanCommandsContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Command;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the combo box.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the combo box.</param>
		/// <returns>True if the specified control tape can be contained in the combo box, false otherwise.</returns>
		private bool CanComboBoxContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Item;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the button group.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the button group.</param>
		/// <returns>True if the specified control tape can be contained in the button group, false otherwise.</returns>
		private bool CanButtonGroupContain(Enum.ControlType controlType)
		{
			switch (controlType)
			{
				case Enum.ControlType.Button:
				case Enum.ControlType.Control:
				case Enum.ControlType.DynamicMenu:
				case Enum.ControlType.Gallery:
				case Enum.ControlType.Menu:
				case Enum.ControlType.SplitButton:
				case Enum.ControlType.ToggleButton:
					return true;
			}

			return false;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the box.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the box.</param>
		/// <returns>True if the specified control tape can be contained in the box, false otherwise.</returns>
		private bool CanBoxContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Box || controlType == Enum.ControlType.Button ||
				   controlType == Enum.ControlType.ButtonGroup || controlType == Enum.ControlType.CheckBox ||
				   controlType == Enum.ControlType.ComboBox || controlType == Enum.ControlType.Control ||
				   controlType == Enum.ControlType.DropDown || controlType == Enum.ControlType.DynamicMenu ||
				   controlType == Enum.ControlType.EditBox || controlType == Enum.ControlType.Gallery ||
				   controlType == Enum.ControlType.LabelControl || controlType == Enum.ControlType.Menu ||
				   controlType == Enum.ControlType.SplitButton || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the gallery.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the gallery.</param>
		/// <returns>True if the specified control tape can be contained in the gallery, false otherwise.</returns>
		private bool CanGalleryContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Item || controlType == Enum.ControlType.Button;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the backstage group menu.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the backstage group menu.</param>
		/// <returns>True if the specified control tape can be contained in the backstage group menu, false otherwise.</returns>
		private bool CanBackstageGroupMenuContain(Enum.ControlType controlType)
		{
			// A backstage group menu holds menu groups and menus.
			return controlType == Enum.ControlType.MenuGroup || controlType == Enum.ControlType.Menu;
		}

		/// <summary>
		///     Returns whether the specified control type can be contained by the group.
		/// </summary>
		/// <param name="controlType">The control type to check whether it can contained by the group.</param>
		/// <returns>True if the specified control tape can be contained in the group, false otherwise.</returns>
		private bool CanGroupContain(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Box || controlType == Enum.ControlType.Button ||
				   controlType == Enum.ControlType.ButtonGroup || controlType == Enum.ControlType.CheckBox ||
				   controlType == Enum.ControlType.ComboBox || controlType == Enum.ControlType.Control ||
				   controlType == Enum.ControlType.DialogBoxLauncher || controlType == Enum.ControlType.DropDown ||
				   controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.EditBox ||
				   controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.LabelControl ||
				   controlType == Enum.ControlType.Menu || controlType == Enum.ControlType.Separator ||
				   controlType == Enum.ControlType.SplitButton || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Creates a Microsoft.Office.Core.IRibbonUI by using the callbacks from this element.
		/// </summary>
		/// <param name="callback">The callback.</param>
		/// <param name="targetArtefact">Describes all artefact based parameters, which are used for the Microsoft.Office.Core.IRibbonUI creation.</param>
		/// <param name="pluginId">The id of the add-in this element belongs to.</param>
		/// <returns>An instance of Microsoft.Office.Core.IRibbon.</returns>
		public virtual ICustomUiElement CreateUiElement(Model.Interfaces.ICofElementCallBack callback, CofArtefact targetArtefact, string pluginId)
		{
			// Only custom element classes override this. Calling it on any other element always
			// throws.
			throw new NotImplementedException("CreateUiElement should be called on Custom element only (CustomGroup, CustomButton, etc");
		}

		/// <summary>
		///     Returns the xml representation of the current cof element.
		/// </summary>
		/// <param name="artefact">The artefact to return the xml for. Makes a difference e.g. for Backstage and Ribbon.</param>
		/// <param name="parentType">The type of the parent control.</param>
		/// <returns>The xml representation of the current cof element..</returns>
		public string GetXml(CofArtefact artefact, Enum.ControlType parentType)
		{
			// An invisible element produces no XML, and neither does its whole subtree.
			if (!IsVisible)
			{
				return string.Empty;
			}

			//Custom Backstage elements need some special handling in respect to CUI codes to get them included into the Backstage tabs.
			if (artefact.Equals(CofArtefact.BackstageArtefact))
			{
				return GetBackstageXml(parentType);
			}

			var properties = IsCustomControl ? GetCustomProperties(artefact, Id, Type, parentType) : GetProperties(artefact, Id, Type, parentType);
			// If no attributes could be resolved, for example because the native control is
			// unknown to its factory, the element is dropped rather than written as a bare tag.
			if (string.IsNullOrWhiteSpace(properties))
			{
				return string.Empty;
			}

			var xml = string.Empty;
			xml += string.Format("<{0}{1}", GetControlName(Type), properties);

			if (HasChildren)
			{
				xml += ">";

				// A split button wraps its children in an extra button plus menu pair. The menu is
				// closed again after the children, before the split button itself is closed.
				if (Type == Enum.ControlType.SplitButton)
				{
					if (IsCustomControl)
					{
						// Custom split buttons use derived ids. Example: Id "abc" gives a main
						// button "abc_Main" and a menu "abc_Main.menu".
						xml += string.Format("<{0}{1}/>", GetControlName(Enum.ControlType.Button),
							GetCustomProperties(artefact, Id + "_Main", Enum.ControlType.Button, Type));
						xml += string.Format("<{0}{1}>", GetControlName(Enum.ControlType.Menu),
							GetCustomProperties(artefact, Id + "_Main.menu", Enum.ControlType.Menu, Type));
					}
					else
					{
						//xElement of the native element is split into xml control elements
						//to be able to create a new cofElement from the xml content.
						var xElement = XElement.Parse(GetCofElementXml(artefact, Id));
						// The native split button's XML is used as a template: its first child
						// becomes the main control and its last child supplies the menu id.
						XElement firstXmlChild = xElement.Elements().First();
						XElement lastXmlChild = xElement.Elements().Last();

						string firstXmlChildId = firstXmlChild.GetXmlElementIdQOrId();
						string lastXmlChildId = lastXmlChild.GetXmlElementIdQOrId();

						Enum.ControlType firstCofChildType = CofElementBase.GetType(firstXmlChild.Name.LocalName, artefact);

						string firstCofChildProperties = GetProperties(artefact, firstXmlChildId, firstCofChildType, Type);

						xml += string.Format("<{0}{1}/>", GetControlName(firstCofChildType), firstCofChildProperties);


						//need to replace first xmlControl id with the last control
						//ids need to be equal as otherwise an empty menu is created in the runtime.
						string[] properityArr = firstCofChildProperties.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						string reducedAttributeString = String.Empty;
						foreach (string propertyEntry in properityArr)
						{
							if (propertyEntry.Contains("id=\""))
							{
								// Only the id part is rewritten. Example: id="x_btn" becomes
								// id="x_menu" when the last child's id is "x_menu", because
								// Replace swaps the first child's id inside the entry.
								reducedAttributeString += " " + propertyEntry.Replace(firstXmlChildId, lastXmlChildId);
							}
							else if (propertyEntry.Contains(string.Format("{0}=\"", CustomUiCallback.CallbackOnAction.Name)) ||
								propertyEntry.Contains(string.Format("{0}=\"", CustomUiCallback.CallbackGetPressed.Name)) ||
								propertyEntry.Contains(string.Format("{0}=\"", CustomUiCallback.CallbackGetDescription.Name)))
							{
								continue; //do nothing as the attribute should not be serialized.
							}
							else
							{
								reducedAttributeString += " " + propertyEntry;
							}
						}

						xml += string.Format("<{0}{1}>", GetControlName(Enum.ControlType.Menu), reducedAttributeString);
					}
				}

				// Children are written with this element's type as their parent type, which
				// decides attributes such as size and getVisible for them.
				foreach (ICofElement child in Controls)
				{
					xml += child.GetXml(artefact, Type);
				}

				if (Type == Enum.ControlType.SplitButton)
				{
					xml += string.Format("</{0}>", GetControlName(Enum.ControlType.Menu));
				}

				xml += string.Format("</{0}>", GetControlName(Type));
			}
			else
			{
				xml += "/>";
			}

			return xml;
		}

		/// <summary>
		///     Returns the xml representation of the current cof element within a backstage artefact.
		/// </summary>
		/// <param name="parentType">The type of the parent control.</param>
		/// <returns>The xml representation of the current cof element..</returns>
		private string GetBackstageXml(Enum.ControlType parentType)
		{
			string xml = String.Empty;

			//Custom Backstage Groups that contain Buttons/Menus need to be encapsulated inside Backstage Groups.
			//Hence, the CUI codes are added manually at this point.
			if (this.Type is Enum.ControlType.BackstageGroupButton && this.IsCustomControl)
			{
				xml += string.Format("<{0}{1}>", GetControlName(Enum.ControlType.BackstageGroup), GetCustomProperties(CofArtefact.BackstageArtefact, Id + ".backstage.grp-cui", Enum.ControlType.BackstageGroup, parentType));
			}
			else if (this.Type is Enum.ControlType.BackstageGroupMenu && this.IsCustomControl)
			{
				xml += string.Format("<{0}{1}>", GetControlName(Enum.ControlType.BackstageGroup), GetCustomProperties(CofArtefact.BackstageArtefact, Id + ".backstage.grp-cui", Enum.ControlType.BackstageGroupMenu, parentType));
			}
			else
			{
				// This opening tag is left unclosed on purpose; one of the branches below closes
				// it.
				xml += string.Format("<{0}{1}", GetControlName(Type),
					IsCustomControl
						? GetCustomProperties(CofArtefact.BackstageArtefact, Id, Type, parentType)
						: GetProperties(CofArtefact.BackstageArtefact, Id, Type, parentType));
			}

			if (Type == Enum.ControlType.BackstageGroupButton || Type == Enum.ControlType.BackstageGroupMenu)
			{
				// Note: For all other non-custom back stage group controls, the primaryItem node is added at @BackstageGroup.frx
				if (this.IsCustomControl)
				{
					xml += string.Format("<{0}>", GetControlName(Enum.ControlType.PrimaryItem));
				}
			}

			// A custom group menu becomes a menu element inside the primaryItem that carries the
			// element's own id, with the children written into it.
			if (Type == Enum.ControlType.BackstageGroupMenu && this.IsCustomControl)
			{
				xml += string.Format("<{0}{1}>", GetControlName(Enum.ControlType.Menu), GetCustomProperties(CofArtefact.BackstageArtefact, Id, Enum.ControlType.Menu, parentType));

				if (HasChildren)
				{
					foreach (ICofElement child in Controls)
					{
						xml += child.GetXml(CofArtefact.BackstageArtefact, Type);
					}
				}

				xml += string.Format("</{0}>", GetControlName(Enum.ControlType.Menu));
			}
			else if (Type == Enum.ControlType.BackstageGroupButton && IsCustomControl)
			{
				// A custom group button becomes a self-closing button element inside the
				// primaryItem.
				xml += string.Format("<{0}{1}/>", GetControlName(Enum.ControlType.Button), GetCustomProperties(CofArtefact.BackstageArtefact, Id, Type, parentType));
			}

			if (Type == Enum.ControlType.BackstageGroupButton || Type == Enum.ControlType.BackstageGroupMenu)
			{
				// Note: For all other non-custom back stage group controls, the primaryItem node is added at @BackstageGroup.frx
				if (this.IsCustomControl)
				{
					xml += string.Format("</{0}>", GetControlName(Enum.ControlType.PrimaryItem));
					xml += string.Format("</{0}>", GetControlName(Enum.ControlType.BackstageGroup));
					// The custom group variants are complete at this point; returning here skips
					// the native primary item handling below.
					return xml;
				}

				xml += ">";

				string[] primaryItemIds;
				// A native backstage group without registered group elements yields no XML at all.
				// Any text built so far, including the opening tag, is discarded.
				if (!ProfileManager.TryGetBackstageGroupElements(Id, out primaryItemIds))
				{
					xml = string.Empty;
					return xml;
				}

				foreach (var primaryItemId in primaryItemIds)
				{
					// Each entry of primaryItemIds is used directly as an element name.
					xml += string.Format("<{0}>", primaryItemId);
					if (ProfileManager.TryGetBackstageGroupElementItems(Id, primaryItemId, out List<string> backstageGroupElementItemIds))
					{
						foreach (var backstageGroupElementItemId in backstageGroupElementItemIds)
						{
							var elementXmlString = GetCofElementXml(CofArtefact.BackstageArtefact, backstageGroupElementItemId);

							if (!string.IsNullOrWhiteSpace(elementXmlString))
							{
								Enum.ControlType elementType = GetType(XElement.Parse(elementXmlString).Name.LocalName, CofArtefact.BackstageArtefact);

								xml += string.Format("<{0}{1}", GetControlName(elementType),
								GetProperties(CofArtefact.BackstageArtefact, backstageGroupElementItemId, elementType,
								Enum.ControlType.PrimaryItem));

								// Buttons and toggle buttons are self-closing. Any other item type
								// gets this element's children written inside it.
								if (elementType == Enum.ControlType.Button || elementType == Enum.ControlType.ToggleButton)
								{
									xml += "/>";
								}
								else
								{
									xml += ">";

									foreach (var child in Controls)
									{
										xml += child.GetXml(CofArtefact.BackstageArtefact, Type);
									}

									xml += string.Format("</{0}>", GetControlName(elementType));
								}
							}
						}
					}

					// The closing tag is written for every primary item id, matching its opening tag.
					xml += string.Format("</{0}>", primaryItemId);
				}

				xml += string.Format("</{0}>", GetControlName(Enum.ControlType.BackstageGroup));
			}
			else if (HasChildren)
			{
				xml += ">";

				foreach (ICofElement child in Controls)
				{
					xml += child.GetXml(CofArtefact.BackstageArtefact, Type);
				}

				xml += string.Format("</{0}>", GetControlName(Type));
			}
			else
			{
				xml += "/>";
			}

			return xml;
		}

		/// <summary>
		///     Returns the xml content for the specified controlID from the CofFactory.
		/// </summary>
		/// <param name="artefact">The artefact the control belongs to.</param>
		/// <param name="controlId">The id of the native control to return the xml content for.</param>
		/// <returns>Returns the xml content for the specified controlID from the CofFactory.</returns>
		private string GetCofElementXml(CofArtefact artefact, string controlId)
		{
			var cofElementXml = string.Empty;

			// The artefact is matched by its Id string. An artefact other than Ribbon, ContextMenu
			// or Backstage, or an unknown control id, yields an empty string and a logged warning.
			if (artefact.Id == "Ribbon")
			{
				if (FrameworkGlobals.CofOfficeApplication.RibbonFactory is RibbonFactory ribbonFactory)
				{
					if (ribbonFactory.GetControl(controlId) is RibbonControl ribbonControl)
					{
						cofElementXml = ribbonControl.GetXML();
					}
				}
			}
			else if (artefact.Id == "ContextMenu")
			{
				if (FrameworkGlobals.CofOfficeApplication.ContextMenuFactory is ContextMenuFactory contextMenuFactory)
				{
					if (contextMenuFactory.Controls.TryGetValue(controlId, out ICustomUiElement control))
					{
						if (control is ContextMenuElement contextMenu)
						{
							cofElementXml = contextMenu.GetXML();
						}
					}
				}
			}
			else if (artefact.Id == "Backstage")
			{
				if (FrameworkGlobals.CofOfficeApplication.BackstageFactory is BackstageFactory backstageFactory)
				{
					if (backstageFactory.Controls.TryGetValue(controlId, out IBackstageControl backstageControl))
					{
						if (backstageControl is CustomUiElement customUiElement)
						{
							cofElementXml = customUiElement.GetXML();
						}
					}
				}
			}

			if (string.IsNullOrWhiteSpace(cofElementXml))
			{
				TraceLog.Warn(ApplicationBuilderLogCategory.Default, $"Could not get a valid xml for CofArtefact '{artefact.Caption}' (Id: {artefact.Id}). Control Id: '{controlId}'");
			}

			return cofElementXml;
		}

		/// <summary>
		///     Returns the properties xml representation for the cof element.
		/// </summary>
		/// <param name="artefact">The artefact the control belongs to.</param>
		/// <param name="controlId">The id of the control to return the properties for.</param>
		/// <param name="controlType">The the control type of the control to return the properties for.</param>
		/// <param name="parentType">The type of the parent control.</param>
		/// <returns>The properties xml representation for the cof element.</returns>
		private string GetProperties(CofArtefact artefact, string controlId, Enum.ControlType controlType, Enum.ControlType parentType)
		{
			var content = new Dictionary<string, string>();
			if (artefact.Id == "Ribbon")
			{
				var ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;
				if (ribbonFactory?.GetControl(controlId) is RibbonControl ribbonControl)
				{
					// A native ribbon control placed anywhere but directly in a group has its size
					// ignored. The flag is set on the factory's control object itself, not on a
					// copy.
					if (parentType != Enum.ControlType.Group)
					{
						if (ribbonControl is ISupportIgnoreSizeProperty supportIgnoreSize)
						{
							supportIgnoreSize.IgnoreSize = true;
						}
					}

					content = ribbonControl.GetProperties();
				}
			}
			else if (artefact.Id == "ContextMenu")
			{
				var contextMenuFactory = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory as ContextMenuFactory;
				if (contextMenuFactory != null && contextMenuFactory.Controls.TryGetValue(controlId, out ICustomUiElement control))
				{
					if (control is ContextMenuElement contextMenu)
					{
						content = contextMenu.GetProperties();
					}
				}
			}
			else if (artefact.Id == "Backstage")
			{
				var backstageFactory = FrameworkGlobals.CofOfficeApplication.BackstageFactory as BackstageFactory;
				if (backstageFactory != null && backstageFactory.Controls.TryGetValue(controlId, out IBackstageControl backstageControl))
				{
					if (backstageControl is CustomUiElement customUiElement)
					{
						content = customUiElement.GetProperties();
					}
				}
			}

			var xml = string.Empty;
			foreach (var keyValuePair in content)
			{
				// ReSharper disable once InvertIf
				if (!(controlType == Enum.ControlType.Group &&
					  (keyValuePair.Key == CustomUiCallback.CallbackGetShowLabel.Name ||
					   keyValuePair.Key == CustomUiCallback.CallbackGetShowImage.Name ||
					   keyValuePair.Key == CustomUiCallback.CallbackGetEnabled.Name)))
				{
					if (!(controlType == Enum.ControlType.Button && keyValuePair.Key == CustomUiCallback.CallbackGetPressed.Name))
					{
						// A tab, as the root control, is written with a qualified idQ taken
						// unchanged from the native id or idQ. All its other attributes are
						// dropped.
						if (IsArtefactRootControl())
						{
							if (keyValuePair.Key == "idQ" || keyValuePair.Key == "id")
							{
								xml += string.Format(" idQ=\"{0}\"", keyValuePair.Value);
							}
						}
						else
						{
							if (keyValuePair.Key == "idQ" || keyValuePair.Key == "id")
							{
								// Other controls get a plain id: the qualifier is stripped and the
								// id is then adapted to the embedded profile for this artefact.
								string nonQualifiedName = keyValuePair.Value.GetNonQualifiedName();
								xml += string.Format(" id=\"{0}\"", nonQualifiedName.GetEmbeddedProfileControlId(artefact));
							}
							else
							{
								bool isCallback = CustomUiCallback.IsCallback(keyValuePair.Key);
								// Callback values are prefixed so they are routed to the workbook
								// profile handlers. Example: getLabel="GetLabel" becomes
								// getLabel="WorkbookProfile_GetLabel". Non-callback values are
								// written verbatim, without encoding.
								xml += string.Format(" {0}=\"{1}\"", keyValuePair.Key, isCallback ? "WorkbookProfile_" + keyValuePair.Value : keyValuePair.Value);
							}
						}
					}
				}
			}

			return xml;
		}

		/// <summary>
		/// Only a Tab counts as the root of an artefact here; backstage tabs and context menu roots
		/// do not.
		/// </summary>
		private bool IsArtefactRootControl()
		{
			return Type == Enum.ControlType.Tab;
		}

		/// <summary>
		///     Returns the properties xml representation for the custom cof element.
		/// </summary>
		/// <param name="artefact">The artefact the control belongs to.</param>
		/// <param name="controlId">The id of the control.</param>
		/// <param name="controlType">The control type to return the properties for.</param>
		/// <param name="parentType">The control type of the parent control.</param>
		/// <returns>The properties xml representation for the custom cof element.</returns>
		public string GetCustomProperties(CofArtefact artefact, string controlId, Enum.ControlType controlType, Enum.ControlType parentType)
		{
			string ret = string.Empty;

			//idQ
			if (CanHaveID(controlType))
			{
				string id_ProfileName = controlId;
				// Only tab ids are adapted to the embedded profile. Ids of other custom controls
				// are written unchanged.
				if (controlType == Enum.ControlType.BackstageTab || controlType == Enum.ControlType.Tab) //Tabs of Embedded profiles need special id handling!
				{
					id_ProfileName = controlId.GetEmbeddedProfileControlId(artefact);
				}

				ret += string.Format(" id=\"{0}\"", id_ProfileName);
			}

			//getLabel
			if (CanHaveGetLabel(controlType))
			{
				var label = this.Label;

				//fix the label escaping
				if (!string.IsNullOrEmpty(label) && label.Contains("&"))
				{
					label = label.Replace("&", "&&");
				}

				ret += string.Format(" label=\"{0}\"", WebUtility.HtmlEncode(label));
			}

			//getImage
			if (CanHaveGetImage(controlType, parentType))
			{
				if (this is SupportImageProperties supportImages)
				{
					var p = Properties.FirstOrDefault(x => x is ImageProperty);
					if (p is ImageProperty imageProperty)
					{
						var imageName = imageProperty.Value as string;
						if (!string.IsNullOrWhiteSpace(imageName))
						{
							// XmlConvert.EncodeName escapes characters not allowed in XML names.
							// Example: "my icon.png" becomes "my_x0020_icon.png".
							string encodedImageName = XmlConvert.EncodeName(imageName);
							ret += string.Format(" image=\"{0}\"",encodedImageName);
						}
					}
				}
			}

			//onAction
			if (CanHaveOnAction(controlType))
			{
				if (this is ISupportMacro supportMacro)
				{
					// onAction is written only when a macro is assigned, and only for the control
					// types that have a callback mapped for them.
					if (!string.IsNullOrWhiteSpace(supportMacro.Macro))
					{
						var onActionCallbackId = GeWorkbookProfileOnActionCallback(controlType, artefact);
						if (!string.IsNullOrEmpty(onActionCallbackId))
						{
							ret += " " + CustomUiCallback.CallbackOnAction.Name + "=\"WorkbookProfile_" + onActionCallbackId + "\"";
						}
					}
				}
			}

			//getPressed
			if (CanHaveGetPressed(controlType))
			{
				if (this is ISupportMacroPressedState supportMacroPressedState)
				{
					if (!string.IsNullOrWhiteSpace(supportMacroPressedState.MacroPressedState))
					{
						var getPressedCallbackId = GeWorkbookProfileGetPressedCallback(controlType, artefact);
						if (!string.IsNullOrEmpty(getPressedCallbackId))
						{
							ret += " " + CustomUiCallback.CallbackGetPressed.Name + "=\"WorkbookProfile_" + getPressedCallbackId + "\"";
						}
					}
				}
			}

			// getEnabled and getVisible are written only for the ribbon and the context menu;
			// backstage elements never get them.
			if (CofArtefact.ContextMenuArtefact.Equals(artefact) || CofArtefact.RibbonArtefact.Equals(artefact))
			{
				//getEnabled
				if (CanHaveGetEnabled(controlType))
				{
					var getEnabledCallbackId = GeWorkbookProfileGetEnabledCallback(controlType, artefact);
					if (!string.IsNullOrEmpty(getEnabledCallbackId))
					{
						ret += " " + CustomUiCallback.CallbackGetEnabled.Name + "=\"WorkbookProfile_" + getEnabledCallbackId + "\"";
					}
				}

				//getVisible
				if (CanHaveGetVisible(controlType, parentType))
				{
					var getVisibleCallbackId = GeWorkbookProfileGetVisibleCallback(controlType, artefact);
					if (!string.IsNullOrEmpty(getVisibleCallbackId))
					{
						ret += " " + CustomUiCallback.CallbackGetVisible.Name + "=\"WorkbookProfile_" + getVisibleCallbackId + "\"";
					}
				}
			}

			//Insert Position
			if (CanHaveInsertPosition(controlType))
			{
				if (this is ISupportInsertPositionProperty hasInsertPosition)
				{
					var insertPosition = hasInsertPosition.InsertPosition;
					if (insertPosition != null)
					{
						// The insert position becomes an attribute named by its tag, such as
						// insertAfterMso, with the target id HTML-encoded.
						ret += " " + insertPosition.PositionTag + "=\"" + WebUtility.HtmlEncode(insertPosition.Id) + "\"";
					}
				}
			}

			//Backstage Attributes
			if (artefact.Equals(CofArtefact.BackstageArtefact))
			{

				//helper text
				if (CanHaveGetHelperText(controlType))
				{
					if (this is ISupportHelperTextProperty isDefinitiveControl)
					{
						if (!string.IsNullOrEmpty(isDefinitiveControl.HelperText))
						{
							// In the backstage, helper text and description are written HTML-encoded.
							ret += string.Format(" helperText=\"{0}\"", WebUtility.HtmlEncode(isDefinitiveControl.HelperText));
						}
					}
				}

				//isDefinitive
				if (CanHaveIsDefinitive(controlType))
				{
					if (this is ISupportIsDefinitiveProperty isDefinitiveControl)
					{
						// bool.ToString yields "True" or "False", so it is lowercased to give the
						// XML boolean form "true" or "false".
						ret += string.Format(" isDefinitive=\"{0}\"", isDefinitiveControl.IsDefinitive.ToString().ToLower());
					}
				}

				//description
				if (this is ISupportDescriptionProperty descriptionControl)
				{
					if (!string.IsNullOrEmpty(descriptionControl.Description))
					{
						ret += string.Format(" description=\"{0}\"", WebUtility.HtmlEncode(descriptionControl.Description));
					}
				}

				// Backstage controls use itemSize instead of size. It is written only for a menu
				// group directly inside a backstage group menu.
				if (CanHaveGetItemSize(controlType, parentType))
				{
					//itemSize
					if (this is ISupportSizeProperty sizeControl)
					{
						ret += string.Format(" itemSize=\"{0}\"", sizeControl.Size);
					}
				}
			}
			else
			{
				// Outside the backstage, size is written only for the types and parents allowed by
				// CanHaveGetSize, for example a button directly inside a group.
				if (CanHaveGetSize(controlType, parentType))
				{
					//size
					if (this is ISupportSizeProperty sizeControl)
					{
						ret += string.Format(" size=\"{0}\"", sizeControl.Size);
					}
				}
			}

			return ret;
		}

		/// <summary>
		///     Returns the callback name for GetVisible for the specified control type and artefact.
		/// </summary>
		/// <param name="type">The element type.</param>
		/// <param name="artefact">The artefact the element belongs to.</param>
		/// <returns>The callback name for GetVisible for the specified control type and artefact.</returns>
		private string GeWorkbookProfileGetVisibleCallback(Enum.ControlType type, CofArtefact artefact)
		{
			if (CofArtefact.RibbonArtefact.Equals(artefact))
			{
				return "GetVisible";
			}

			if (CofArtefact.ContextMenuArtefact.Equals(artefact))
			{
				return "ContextMenuGetVisible";
			}

			if (CofArtefact.BackstageArtefact.Equals(artefact))
			{
				return "BackstageGetVisible";
			}

			return null;
		}

		/// <summary>
		///     Returns the callback name for GetEnabled for the specified control type and artefact.
		/// </summary>
		/// <param name="type">The element type.</param>
		/// <param name="artefact">The artefact the element belongs to.</param>
		/// <returns>The callback name for GetEnabled for the specified control type and artefact.</returns>
		private string GeWorkbookProfileGetEnabledCallback(Enum.ControlType type, CofArtefact artefact)
		{
			if (CofArtefact.RibbonArtefact.Equals(artefact))
			{
				return "GetEnabled";
			}

			if (CofArtefact.ContextMenuArtefact.Equals(artefact))
			{
				return "ContextMenuGetEnabled";
			}

			if (CofArtefact.BackstageArtefact.Equals(artefact))
			{
				return "BackstageGetEnabled";
			}

			return null;
		}

		/// <summary>
		///     Returns the callback name for GetPressed for the specified control type and artefact.
		/// </summary>
		/// <param name="type">The element type.</param>
		/// <param name="artefact">The artefact the element belongs to.</param>
		/// <returns>The callback name for GetPressed for the specified control type and artefact.</returns>
		private string GeWorkbookProfileGetPressedCallback(Enum.ControlType type, CofArtefact artefact)
		{
			if (CofArtefact.RibbonArtefact.Equals(artefact))
			{
				return "GetPressed";
			}

			if (CofArtefact.ContextMenuArtefact.Equals(artefact))
			{
				return "ContextMenuGetPressed";
			}

			if (CofArtefact.BackstageArtefact.Equals(artefact))
			{
				return "BackstageGetPressed";
			}

			return null;
		}

		/// <summary>
		///     Returns the callback name for OnAction for the specified control type and artefact.
		/// </summary>
		/// <param name="type">The element type.</param>
		/// <param name="artefact">The artefact the element belongs to.</param>
		/// <returns>The callback name for OnAction for the specified control type and artefact.</returns>
		private string GeWorkbookProfileOnActionCallback(Enum.ControlType type, CofArtefact artefact)
		{
			// A backstage group button always maps to the backstage button handler, whatever the
			// artefact.
			if (type == Enum.ControlType.BackstageGroupButton)
			{
				return "BackstageOnButtonAction";
			}

			if (type == Enum.ControlType.Button)
			{
				if (CofArtefact.RibbonArtefact.Equals(artefact))
				{
					return "OnButtonAction";
				}

				if (CofArtefact.ContextMenuArtefact.Equals(artefact))
				{
					return "ContextMenuOnButtonAction";
				}

				if (CofArtefact.BackstageArtefact.Equals(artefact))
				{
					return "BackstageOnButtonAction";
				}
			}
			else if (type == Enum.ControlType.ToggleButton)
			{
				if (CofArtefact.RibbonArtefact.Equals(artefact))
				{
					return "OnToggleAction";
				}

				if (CofArtefact.ContextMenuArtefact.Equals(artefact))
				{
					return "ContextMenuOnToggleButtonAction";
				}

				if (CofArtefact.BackstageArtefact.Equals(artefact))
				{
					return "BackstageOnToggleButtonAction";
				}
			}

			// Types other than those handled above get no onAction callback name, so no onAction
			// attribute is written for them.
			return null;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the id attribute in the xml output (e.g idQ="").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an id attribute, false otherwise.</returns>
		public static bool CanHaveID(Enum.ControlType controlType)
		{
			// Backstage columns are layout containers and are written without an id.
			return controlType != Enum.ControlType.FirstColumn && controlType != Enum.ControlType.SecondColumn;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getContent callback in the xml output (e.g
		///     getContent="BackstageGetContent").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getContent attribute, false otherwise.</returns>
		public static bool CanHaveGetContent(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.DynamicMenu;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getDescription callback in the xml output (e.g
		///     getContent="RibbonGetDescription").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getContent attribute, false otherwise.</returns>
		public static bool CanHaveGetDescription(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Button || controlType == Enum.ControlType.ButtonGroup ||
				   controlType == Enum.ControlType.BackstageGroupButton || controlType == Enum.ControlType.Control ||
				   controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.Gallery ||
				   controlType == Enum.ControlType.Menu || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getEnabled callback in the xml output (e.g
		///     getEnabled="BackstageGetVisible").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getEnabled, false otherwise.</returns>
		public static bool CanHaveGetEnabled(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Button || controlType == Enum.ControlType.ButtonGroup ||
				controlType == Enum.ControlType.ComboBox || controlType == Enum.ControlType.Command ||
				controlType == Enum.ControlType.Control || controlType == Enum.ControlType.DropDown ||
				controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.EditBox ||
				controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.LabelControl ||
				controlType == Enum.ControlType.Menu || controlType == Enum.ControlType.SplitButton || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getHelperText callback in the xml output (e.g
		///     getPartition="RibGetPartition").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getPartition attribute, false otherwise.</returns>
		public static bool CanHaveGetHelperText(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.BackstageGroupMenu || controlType == Enum.ControlType.BackstageGroup;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getImage callback in the xml output (e.g
		///     getImage="BackstageGetImage").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <param name="parentType">The parent control type.</param>
		/// <returns>True if the specified control type supports an getImage attribute, false otherwise.</returns>
		public static bool CanHaveGetImage(Enum.ControlType controlType, Enum.ControlType parentType)
		{
			return controlType == Enum.ControlType.Button || controlType == Enum.ControlType.ButtonGroup ||
				   controlType == Enum.ControlType.BackstageGroupButton || controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.Control || controlType == Enum.ControlType.DropDown ||
				   controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.EditBox ||
				   controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.BackstageGroup ||
				   controlType == Enum.ControlType.LabelControl || controlType == Enum.ControlType.Menu ||
				   controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getItemCount callback in the xml output (e.g
		///     getItemCount="RibbonGetItemCount").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getItemCount attribute, false otherwise.</returns>
		public static bool CanHaveGetItemCount(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.ComboBox || controlType == Enum.ControlType.DropDown ||
				   controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getItemHeight callback in the xml output (e.g
		///     getItemHeight="RibbonGetItemHeight").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getItemHeight attribute, false otherwise.</returns>
		public static bool CanHaveGetItemHeight(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getItemID callback in the xml output (e.g
		///     getItemID="RibbonGetItemID").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getItemID attribute, false otherwise.</returns>
		public static bool CanHaveGetItemID(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.DropDown || controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getItemImage callback in the xml output (e.g
		///     getItemImage="RibbonGetItemImage").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getItemImage attribute, false otherwise.</returns>
		public static bool CanHaveGetItemImage(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.DropDown || controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getItemLabel callback in the xml output (e.g
		///     getItemLabel="RibbonGetItemLabel").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getItemLabel attribute, false otherwise.</returns>
		public static bool CanHaveGetItemLabel(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.ComboBox || controlType == Enum.ControlType.DropDown || controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getItemScreentip callback in the xml output (e.g
		///     getItemScreentip="RibbonGetItemScreentip").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getItemScreentip attribute, false otherwise.</returns>
		public static bool CanHaveGetItemScreentip(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.DropDown || controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getItemSize callback in the xml output (e.g
		///     getItemSize="RibbonGetItemSize").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <param name="parentType">The control type of the parent control.</param>
		/// <returns>True if the specified control type supports an getItemSize attribute, false otherwise.</returns>
		public static bool CanHaveGetItemSize(Enum.ControlType controlType, Enum.ControlType parentType)
		{
			// itemSize applies only to a menu group directly inside a backstage group menu.
			if (controlType == Enum.ControlType.MenuGroup)
			{
				if (parentType == Enum.ControlType.BackstageGroupMenu)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getItemSupertip callback in the xml output (e.g
		///     getItemSupertip="RibbonGetItemSupertip").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getItemSupertip attribute, false otherwise.</returns>
		public static bool CanHaveGetItemSupertip(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.DropDown || controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getItemWidth callback in the xml output (e.g
		///     getItemWidth="RibbonGetItemWidth").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getItemWidth attribute, false otherwise.</returns>
		public static bool CanHaveGetItemWidth(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getKeytip callback in the xml output (e.g
		///     getKeytip="RibbonGetKeytip").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getKeytip attribute, false otherwise.</returns>
		public static bool CanHaveGetKeytip(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.BackstageGroup || controlType == Enum.ControlType.BackstageTab ||
				   controlType == Enum.ControlType.Button || controlType == Enum.ControlType.ButtonGroup ||
				   controlType == Enum.ControlType.ComboBox || controlType == Enum.ControlType.Control ||
				   controlType == Enum.ControlType.DropDown || controlType == Enum.ControlType.DynamicMenu ||
				   controlType == Enum.ControlType.EditBox || controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.Group ||
				   controlType == Enum.ControlType.LabelControl || controlType == Enum.ControlType.Menu ||
				   controlType == Enum.ControlType.SplitButton || controlType == Enum.ControlType.Tab ||
				   controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getLabel callback in the xml output (e.g
		///     getLabel="BackstageGetLabel").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getLabel attribute, false otherwise.</returns>
		public static bool CanHaveGetLabel(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.BackstageGroup || controlType == Enum.ControlType.BackstageTab ||
				   controlType == Enum.ControlType.Button || controlType == Enum.ControlType.ButtonGroup ||
				   controlType == Enum.ControlType.BackstageGroupButton || controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.Control || controlType == Enum.ControlType.DropDown ||
				   controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.EditBox ||
				   controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.Group ||
				   controlType == Enum.ControlType.LabelControl || controlType == Enum.ControlType.Menu ||
				   controlType == Enum.ControlType.Tab || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getPressed callback in the xml output (e.g
		///     getPressed="BackstageGetPressed").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getPressed attribute, false otherwise.</returns>
		public static bool CanHaveGetPressed(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.ButtonGroup || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getScreentip callback in the xml output (e.g
		///     getScreentip="RibbonGetScreentip").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getScreentip attribute, false otherwise.</returns>
		public static bool CanHaveGetScreentip(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.BackstageGroup || controlType == Enum.ControlType.Button ||
				   controlType == Enum.ControlType.ButtonGroup || controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.Control || controlType == Enum.ControlType.DropDown ||
				   controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.EditBox ||
				   controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.Group ||
				   controlType == Enum.ControlType.LabelControl || controlType == Enum.ControlType.Menu ||
				   controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getSelectedItemId callback in the xml output (e.g
		///     getSelectedItemId="RibbonGetSelectedItemId").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getSelectedItemId attribute, false otherwise.</returns>
		public static bool CanHaveGetSelectedItemId(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.DropDown || controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getSelectedItemIndex callback in the xml output (e.g
		///     getSelectedItemIndex="RibbonGetSelectedItemIndex").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getSelectedItemIndex attribute, false otherwise.</returns>
		public static bool CanHaveGetSelectedItemIndex(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.DropDown || controlType == Enum.ControlType.Gallery;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getShowImage callback in the xml output (e.g
		///     getShowImage="RibbonGetShowLabel").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getShowImage attribute, false otherwise.</returns>
		public static bool CanHaveGetShowImage(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Button || controlType == Enum.ControlType.ButtonGroup ||
				   controlType == Enum.ControlType.BackstageGroupButton || controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.Control || controlType == Enum.ControlType.DropDown ||
				   controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.EditBox ||
				   controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.LabelControl ||
				   controlType == Enum.ControlType.Menu || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getShowLabel callback in the xml output (e.g
		///     getShowLabel="RibbonGetShowLabel").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getShowLabel attribute, false otherwise.</returns>
		public static bool CanHaveGetShowLabel(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Button || controlType == Enum.ControlType.ButtonGroup ||
				   controlType == Enum.ControlType.BackstageGroupButton || controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.Control || controlType == Enum.ControlType.DropDown ||
				   controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.EditBox ||
				   controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.LabelControl ||
				   controlType == Enum.ControlType.Menu || controlType == Enum.ControlType.SplitButton || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getSize callback in the xml output (e.g
		///     getSize="BackstageGetVisible").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <param name="parentType">The control type of the parent control.</param>
		/// <returns>True if the specified control type supports an getSize attribute, false otherwise.</returns>
		public static bool CanHaveGetSize(Enum.ControlType controlType, Enum.ControlType parentType)
		{
			if(controlType == Enum.ControlType.Button || controlType == Enum.ControlType.Control ||
			controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.Gallery ||
			controlType == Enum.ControlType.SplitButton || controlType == Enum.ControlType.ToggleButton)
			{
				if (parentType == Enum.ControlType.Group)
				{
					return true;
				}
			}

			if(controlType == Enum.ControlType.MenuGroup)
			{
				if (parentType == Enum.ControlType.BackstageGroupMenu)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getSuperTip callback in the xml output (e.g
		///     getSuperTip="BackstageGetVisible").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getSuperTip attribute, false otherwise.</returns>
		public static bool CanHaveGetSupertip(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.BackstageGroup || controlType == Enum.ControlType.Button ||
				   controlType == Enum.ControlType.ButtonGroup || controlType == Enum.ControlType.ComboBox ||
				   controlType == Enum.ControlType.Control || controlType == Enum.ControlType.DropDown ||
				   controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.EditBox ||
				   controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.Group ||
				   controlType == Enum.ControlType.LabelControl || controlType == Enum.ControlType.Menu || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getText callback in the xml output (e.g
		///     getText="BackstageGetVisible").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getText attribute, false otherwise.</returns>
		public static bool CanHaveGetText(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.ComboBox || controlType == Enum.ControlType.EditBox;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getTitle callback in the xml output (e.g
		///     getTitle="BackstageGetVisible").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getTitle attribute, false otherwise.</returns>
		public static bool CanHaveGetTitle(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Menu || controlType == Enum.ControlType.MenuSeparator;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the getVisible callback in the xml output (e.g
		///     getVisible="BackstageGetVisible").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <param name="parentType">The control type of the parent control.</param>
		/// <returns>True if the specified control type supports an getVisible attribute, false otherwise.</returns>
		public static bool CanHaveGetVisible(Enum.ControlType controlType, Enum.ControlType parentType)
		{
			// A button inside a split button gets no getVisible, so only the split button controls
			// visibility.
			return controlType == Enum.ControlType.BackstageGroup || controlType == Enum.ControlType.BackstageGroupButton ||
						 controlType == Enum.ControlType.BackstageTab || controlType == Enum.ControlType.Box ||

						 (controlType == Enum.ControlType.Button && parentType != Enum.ControlType.SplitButton) ||
						 controlType == Enum.ControlType.ButtonGroup || controlType == Enum.ControlType.ComboBox ||
						 controlType == Enum.ControlType.Control || controlType == Enum.ControlType.DropDown ||
						 controlType == Enum.ControlType.DynamicMenu || controlType == Enum.ControlType.EditBox ||
						 controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.Group ||
						 controlType == Enum.ControlType.LabelControl || controlType == Enum.ControlType.Menu ||
						 controlType == Enum.ControlType.Separator || controlType == Enum.ControlType.SplitButton ||
						 controlType == Enum.ControlType.Tab || controlType == Enum.ControlType.TabSet ||
						 controlType == Enum.ControlType.SidePanel || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the isDefinitive callback in the xml output (e.g
		///     getTitle="RibbonIsDefinitive").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getTitle attribute, false otherwise.</returns>
		public static bool CanHaveIsDefinitive(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Button;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the loadImage callback in the xml output
		///     (e.g loadImage="RibbonLoadImage").
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getTitle attribute, false otherwise.</returns>
		public static bool CanHaveLoadImage(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.CustomUi;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the loadImage callback in the xml output,
		///     e.g. loadImage="RibbonLoadImage"/&gt;.
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getTitle attribute, false otherwise.</returns>
		public static bool CanHaveOnAction(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Button || controlType == Enum.ControlType.ButtonGroup ||
				   controlType == Enum.ControlType.BackstageGroupButton || controlType == Enum.ControlType.Command ||
				   controlType == Enum.ControlType.Control || controlType == Enum.ControlType.DropDown ||
				   controlType == Enum.ControlType.Gallery || controlType == Enum.ControlType.ToggleButton;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the loadImage callback in the xml output, e.g.
		///     loadImage="RibbonLoadImage".
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getTitle attribute, false otherwise.</returns>
		public static bool CanHaveOnChange(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.ComboBox || controlType == Enum.ControlType.EditBox;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the loadImage callback in the xml output, e.g.
		///     loadImage="RibbonLoadImage".
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an getTitle attribute, false otherwise.</returns>
		public static bool CanHaveOnLoad(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.CustomUi;
		}

		/// <summary>
		///     Returns whether the specifiec control type can have the insert position attributes in the xml output, e.g.
		///     idMso="ChartInsertPosition" idMso="TableInsetPosition".
		/// </summary>
		/// <param name="controlType">The control type to check.</param>
		/// <returns>True if the specified control type supports an idMso attribute, false otherwise.</returns>
		public static bool CanHaveInsertPosition(Enum.ControlType controlType)
		{
			return controlType == Enum.ControlType.Tab || controlType == Enum.ControlType.BackstageTab;
		}

		/// <summary>
		///     Returns the name for the specified control type.
		/// </summary>
		/// <param name="controlType">The control type to return name for.</param>
		/// <returns>The name for the specified control type.</returns>
		public string GetControlName(Enum.ControlType controlType)
		{
			switch (controlType)
			{
				case Enum.ControlType.Box:
					return "box";
				case Enum.ControlType.Button:
					return "button";
				case Enum.ControlType.ButtonGroup:
					return "buttonGroup";
				case Enum.ControlType.CheckBox:
					return "checkBox";
				case Enum.ControlType.ComboBox:
					return "comboBox";
				case Enum.ControlType.Command:
					return "command";
				case Enum.ControlType.Commands:
					return "commands";
				case Enum.ControlType.ContextualTabs:
					return "contextualTabs";
				case Enum.ControlType.Control:
					return "control";
				case Enum.ControlType.CustomUi:
					return "customUI";
				case Enum.ControlType.DialogBoxLauncher:
					return "dialogBoxLauncher";
				case Enum.ControlType.DocumentControls:
					return "documentControls";
				case Enum.ControlType.DropDown:
					return "dropDown";
				case Enum.ControlType.DynamicMenu:
					return "dynamicMenu";
				case Enum.ControlType.EditBox:
					return "editBox";
				case Enum.ControlType.FirstColumn:
					return "firstColumn";
				case Enum.ControlType.Item:
					return "item";
				case Enum.ControlType.Gallery:
					return "gallery";
				case Enum.ControlType.Group:
				// All backstage group variants are written under the same "group" element name,
				// and backstage tabs under "tab".
				case Enum.ControlType.BackstageGroup:
				case Enum.ControlType.BackstageGroupButton:
				case Enum.ControlType.BackstageGroupMenu:
					return "group";
				case Enum.ControlType.LabelControl:
					return "labelControl";
				case Enum.ControlType.Menu:
					return "menu";
				case Enum.ControlType.MenuGroup:
					return "menuGroup";
				case Enum.ControlType.MenuSeparator:
					return "menuSeparator";
				case Enum.ControlType.OfficeMenu:
					return "officeMenu";
				case Enum.ControlType.PrimaryItem:
					return "primaryItem";
				case Enum.ControlType.Qat:
					return "qat";
				case Enum.ControlType.Ribbon:
					return "ribbon";
				case Enum.ControlType.SecondColumn:
					return "secondColumn";
				case Enum.ControlType.Separator:
					return "separator";
				case Enum.ControlType.SharedControls:
					return "sharedControls";
				case Enum.ControlType.SplitButton:
					return "splitButton";
				case Enum.ControlType.Tab:
				case Enum.ControlType.BackstageTab:
					return "tab";
				case Enum.ControlType.Tabs:
					return "tabs";
				case Enum.ControlType.TabSet:
					return "tabSet";
				case Enum.ControlType.ToggleButton:
					return "toggleButton";
				case Enum.ControlType.SidePanel:
					return "sidepanel";

				default:
					// A type without an element name, for example one used only internally, throws
					// here.
					throw new InvalidEnumArgumentException();
			}
		}
		/// <summary>
		///     Return the image for the the specified cntrol id  in the current ribbon factory.
		/// </summary>
		/// <param name="controlId">The control ID.</param>
		/// <returns>An instance of System.drawing.Image.</returns>
		private Image GetRibbonImage(string controlId)
		{
			var ribbonFactory = FrameworkGlobals.CofOfficeApplication.RibbonFactory as RibbonFactory;

			CofRibbon cofRibbon = ribbonFactory?.CofRibbon;
			if (cofRibbon == null)
			{
				return null;
			}

			var control = new NativeRibbonControl(controlId);
			return cofRibbon.GetImage(control);
		}
		
		/// <summary>
		///     Return the image for the the specified cntrol id  in the current context menu factory.
		/// </summary>
		/// <param name="controlId">The control ID.</param>
		/// <returns>An instance of System.drawing.Image.</returns>
		private Image GetContextMenuImage(string controlId)
		{

			var contextMenu = FrameworkGlobals.CofOfficeApplication.ContextMenuFactory as ContextMenuFactory;
			CofRibbon cofRibbon = contextMenu?.CofRibbon;
			if (cofRibbon == null)
			{
				return null;
			}

			var control = new NativeRibbonControl(controlId);
			return cofRibbon.ContextMenuGetImage(control);
		}

		/// <summary>
		///     Return the image for the the specified cntrol id  in the current backstage factory.
		/// </summary>
		/// <param name="controlId">The control ID.</param>
		/// <returns>An instance of System.drawing.Image.</returns>
		private Image GetBackstageImage(string controlId)
		{
			var backstage = FrameworkGlobals.CofOfficeApplication.BackstageFactory as BackstageFactory;
			CofRibbon cofRibbon = backstage?.CofRibbon;

			Image image = cofRibbon?.BackstageGetImage(new NativeRibbonControl(controlId));
			if (image != null)
			{
				return image;
			}

			// if we did not create a native control fo the group elements, we might have one for the primary item:
			// get the backstage group, get the first primary item, get the first backstage group element and try to get the image from this
			if (ProfileManager.TryGetBackstageGroupElements(controlId, out string[] primaryItemIds))
			{
				if (primaryItemIds.Length == 0)
				{
					return null;
				}

				string firstPrimaryItemId = primaryItemIds[0];

				if (ProfileManager.TryGetBackstageGroupElementItems(controlId, firstPrimaryItemId, out List<string> backstageGroupElementItemIds))
				{
					if (backstageGroupElementItemIds.Count == 0)
					{
						return null;
					}

					string firstBackstageGroupItemId = backstageGroupElementItemIds[0];

					image = cofRibbon?.BackstageGetImage(new NativeRibbonControl(firstBackstageGroupItemId));
					if (image != null)
					{
						return image;
					}
				}
			}
			return null;
		}

		/// <summary>
		///     Returns the image for the current control.
		/// </summary>
		/// <returns>The image for the current control. Null if no image is available.</returns>
		private BitmapImage GetControlImage(CofArtefact artefact)
		{
			var id = Id;
			// ControlType.SplitButton gets erased by the cofFactory and must be returned with its main-control, which is the first found xml child element.
			if (Type == Enum.ControlType.SplitButton)
			{
				id = GetSplitButtonId(artefact) ?? Id;
			}

			Image image = null;
			if (artefact.Equals(CofArtefact.RibbonArtefact))
			{
				image = GetRibbonImage(id);
			}
			else if (artefact.Equals(CofArtefact.ContextMenuArtefact))
			{
				image = GetContextMenuImage(id);
			}
			else if (artefact.Equals(CofArtefact.BackstageArtefact))
			{
				image = GetBackstageImage(id);
			}

			if (image == null)
			{
				return null;
			}

			return ConvertToBitmapImage(image);
		}

		/// <summary>
		///     Returns the split button id.
		/// </summary>
		/// <param name="artefact">The current CofArtefact.</param>
		/// <returns>Null if xml of splitbotton has no child, the split button id otherwise.</returns>
		private string GetSplitButtonId(CofArtefact artefact)
		{
			string xmlString = GetCofElementXml(artefact, Id);
			if (string.IsNullOrWhiteSpace(xmlString))
			{
				return null;
			}

			// The first XML child is taken as the split button's main control.
			return XElement.Parse(xmlString).Elements().First().GetXmlElementIdQOrId();
		}

		/// <summary>
		///     Convert a System.Drawing.Image to a WPF Image.
		/// </summary>
		/// <param name="image">The image to convert.</param>
		/// <returns>An instance of a WPF Image for the specified System.drawing.Image.</returns>
		private BitmapImage ConvertToBitmapImage(Image image)
		{
			var bitmap = image as Bitmap;

			using (var stream = new MemoryStream())
			{
				// The image is saved as PNG so that WPF can decode it. An image that is not a
				// Bitmap leaves the stream empty.
				bitmap?.Save(stream, ImageFormat.Png);
				stream.Position = 0;

				var bitmapImage = new BitmapImage();
				bitmapImage.BeginInit();
				bitmapImage.StreamSource = stream;
				// OnLoad decodes the whole stream during EndInit. The stream is disposed when the
				// using block ends, so a delayed load would read from a closed stream.
				bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				bitmapImage.EndInit();

				return bitmapImage;
			}
		}

		#endregion
	}
}

/*
 * Wraps a platform InfoObject and passes through its identity, name, description, timestamps,
 * ownership and child count. Localized name and description come from a
 * CrInfoObjectMultilanguageWrap built in the constructor. ToBoe returns the same InfoObject, so
 * the Name and Description setters change that object directly.
 */
using System;

using BusinessObjects.DSWS.BIPlatform.Desktop;

namespace dramevel.ip.bi.pioneer.core.boe
{
	/// <summary>
	/// Wrapper class for dramevel.boe.bobje.InfoObject
	/// </summary>
	[Serializable]
	public class CrInfoObjectWrap : ICrInfoObjectWrap
	{
		/// <summary>
		/// These fields are not serialized, so after deserialization they are null. The localized
		/// getters then return null, but the other members would throw.
		/// </summary>
		[NonSerialized]
		protected internal InfoObject InfoObject;
		[NonSerialized]
		private ICrInfoObjectMultilanguageWrap _infoObjectMultiLanguageWrap;

		public CrInfoObjectWrap(InfoObject infoObject)
		{
			this.InfoObject = infoObject;
			// CrInfoObjectMultilanguageWrap throws ArgumentNullException for a null infoObject, so
			// this constructor also rejects null.
			this._infoObjectMultiLanguageWrap = new CrInfoObjectMultilanguageWrap(infoObject);
		}

		#region Interface Implementations

		public string Cuid => this.InfoObject.CUID;

		public int Id => this.InfoObject.ID;

		public string Name
		{
			get
			{
				return this.InfoObject.Name;
			}
			set
			{
				this.InfoObject.Name = value;
			}
		}

		public string GetLocalizedName(String locale)
		{
			if (this._infoObjectMultiLanguageWrap == null)
			{
				return this.InfoObject?.Name;
			}
			// With a wrap present, the result is the best matching multilingual entry or else the
			// plain name, and an empty string in place of null.
			return this._infoObjectMultiLanguageWrap.GetMultilanguageName(locale);
		}

		public string Description
		{
			get { return InfoObject.Description; }
			set { this.InfoObject.Description = value; }
		}

		public string GetLocalizedDescription(String locale)
		{
			if (this._infoObjectMultiLanguageWrap == null)
			{
				return this.InfoObject?.Description;
			}
			return this._infoObjectMultiLanguageWrap.GetMultilanguageDescription(locale);
		}

		public DateTime CreationTime => this.InfoObject.CreationTime;

		public DateTime UpdateTime => this.InfoObject.UpdateTime;

		public string Kind => this.InfoObject.Kind;

		public string ParentCuid => this.InfoObject.ParentCUID;

		public string OwnerCuid => this.InfoObject.OwnerCUID;

		public string Owner
		{
			get { return InfoObject.Owner; }
		}

		public long ChildrenCount => this.InfoObject.ChildrenObjects;

		#endregion

		/// <summary>
		/// Does nothing here; because it is internal virtual, subclasses in the same assembly can
		/// override it.
		/// </summary>
		internal virtual void ReadInfoObject()
		{
		}

		public InfoObject ToBoe()
		{
			return this.InfoObject;
		}

	}
}

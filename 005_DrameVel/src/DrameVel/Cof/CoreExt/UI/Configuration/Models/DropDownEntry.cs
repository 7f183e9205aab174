/*
 * Holds one choice for a drop-down list: a key that identifies the choice and the text shown for
 * it, both set by the constructor and replaceable later through the properties.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Models
{
	public class DropDownEntry : INotifyPropertyChanged
	{
		private string _key;
		private string _displayValue;

		public DropDownEntry(string key, string displayValue)
		{
			Key = key;
			DisplayValue = displayValue;
		}

		public string Key
		{
			get
			{
				return _key;
			}
			set
			{
				_key = value;
			}
		}

		public string DisplayValue
		{
			get
			{
				return _displayValue;
			}
			set
			{
				_displayValue = value;
			}
		}

		/// <summary>
		/// NonSerialized on the event's backing field keeps subscribed handlers out of any
		/// serialization of the entry.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// A null name is replaced by the calling member's name; nothing is raised while no handler
		/// is subscribed.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

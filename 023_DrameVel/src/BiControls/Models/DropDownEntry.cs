/*
 * Holds one option of a drop-down: a key that lookups match on, the text shown, and an optional
 * underlying object that selection code casts and reads.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;

namespace BiControls.Models
{
    [System.Serializable]
    public class DropDownEntry : INotifyPropertyChanged
    {
        /// <summary>
        /// Left out of serialization, so the underlying object does not survive a round trip.
        /// </summary>
        [System.NonSerialized]
        private object _bicsObject;
        private string _key;
        private string _displayValue;


        /// <summary>
        /// Takes the key from getName and the display text from getText, and keeps the object
        /// itself.
        /// </summary>
        public DropDownEntry(IObject bicsObject) : this(bicsObject.getName(), bicsObject.getText(), bicsObject)
        {
        }

        public DropDownEntry(string key, string displayValue, object bicsObject = null)
        {
            Key = key;
            DisplayValue = displayValue;
            BicsObject = bicsObject;
        }

        public string Key
        {
            get => _key;
            set => _key = value;
        }

        public string DisplayValue
        {
            get => _displayValue;
            set => _displayValue = value;
        }

        public object BicsObject
        {
            get => _bicsObject;
            set => _bicsObject = value;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the calling member's name when none is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

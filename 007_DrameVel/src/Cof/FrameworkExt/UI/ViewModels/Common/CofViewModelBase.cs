/*
 * Base for view models built on MvvmLight's ViewModelBase, adding empty window lifecycle hooks,
 * helpers that resolve property names from lambdas, and IDataErrorInfo validation. SetProperty
 * writes a backing field through ref, raises PropertyChanged only when the value changed, and
 * reports whether it did. Validation messages live in a dictionary keyed by property name;
 * SetError and CleanError maintain it, and the indexer and Error read it. PropertyHelper turns an
 * expression such as () => Name into the string "Name".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Enums;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace DrameVel.Cof.FrameworkExt.UI.ViewModels.Common
{
    public class CofViewModelBase : ViewModelBase, IDataErrorInfo, IDisposable
    {
        public bool IsInitialized { get; set; }
        public Action Close { get; set; }

        public virtual void WindowLoaded()
        {
        }
        public virtual void WindowClosing(CloseResult result)
        {
        }
        /// <summary>
        /// Adds events of the view model to the global Eventbroker
        /// </summary>
        public virtual void RegisterEvents()
        {
        }
        /// <summary>
        /// Removes events of the view model from the global Eventbroker
        /// </summary>
        public virtual void UnregisterEvents()
        {
            // Removes all Messenger.Default registrations whose recipient is this instance.
            // Overrides should call the base to keep that.
            Messenger.Default.Unregister(this);
        }
        public override void RaisePropertyChanged<T>(Expression <Func<T>> property)
        {
            string propertyName = PropertyHelper.GetPropertyName( property );
            base.RaisePropertyChanged(propertyName);
        }

        public override void RaisePropertyChanged<T>(Expression<Func<T>> property, T oldValue, T newValue,
            bool broadcast)
        {
            string propertyName = PropertyHelper.GetPropertyName(property);
            base.RaisePropertyChanged(propertyName, oldValue, newValue, broadcast);
        }

        public void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
        {
            // This compares references, so two separately boxed equal values such as 5 and 5 count
            // as different and the event is raised. SetProperty calls this only after Equals has
            // found the values different.
            if (oldValue != newValue)
            {
                RaisePropertyChanged(propertyName);
            }
        }

        protected bool SetProperty<TProperty>( string propertyName, ref TProperty fieldRef, TProperty newValue)
        {
            // Static object.Equals treats two nulls as equal and otherwise lets the field value's
            // own Equals decide. An unchanged value therefore raises nothing and returns false.
            if (!Equals(fieldRef, newValue ))
            {
                TProperty oldValue = fieldRef;
                fieldRef = newValue;
                RaisePropertyChanged(propertyName, oldValue, newValue);
                return true;
            }
            return false;
        }

        protected bool SetProperty<TProperty>(Expression<Func<TProperty>> property, ref TProperty fieldRef, TProperty newValue)
        {
            string propertyName = PropertyHelper.GetPropertyName(property);
            return SetProperty<TProperty>(propertyName, ref fieldRef, newValue);
        }

        #region Error Validation


        private readonly Dictionary<string, string> _errorsByProperty = new Dictionary<string, string>();

        /// <summary>
        /// Returns null for a property without an entry, which IDataErrorInfo consumers read as no
        /// error.
        /// </summary>
        public virtual string this[string columnName]
        {
            get
            {
                if (!_errorsByProperty.ContainsKey(columnName))
                    return null;
                return _errorsByProperty[columnName];
            }
        }

        public virtual string Error
        {
            // Joins all messages with newlines; the result is an empty string when there are none.
            get { return string.Join( Environment.NewLine, _errorsByProperty.Values.ToArray() ); }
        }

        protected void SetError<T>(Expression<Func<T>> property, string error)
        {
            string propertyName = PropertyHelper.GetPropertyName(property);
            // Overwrites any earlier message for the property. A null message keeps the entry, so
            // CleanError is what removes it.
            _errorsByProperty[ propertyName ] = error;
        }

        protected void CleanError<T>(Expression<Func<T>> property)
        {
            string propertyName = PropertyHelper.GetPropertyName(property);
            _errorsByProperty.Remove( propertyName );
        }

        #endregion


        public virtual void Dispose()
        {
            
        }
    }

    public class PropertyHelper
    {
        /// <summary>
        /// Returns the property name from a passed lambda expression (i.e. () => PropertyName). 
        /// </summary>
        public static string GetPropertyName<T>( Expression<Func<T>> property)
        {
            // The lambda body must be a property access. For example, () => Name gives "Name",
            // while a field access fails the PropertyInfo check and throws ArgumentException.
            var memberExpression = property.Body as MemberExpression;

            var propertyInfo = memberExpression.Member as PropertyInfo;
            if (propertyInfo == null)
            {
                throw new ArgumentException("The lambda expression 'property' should point to a valid Property");
            }

            return propertyInfo.Name;
        }

        public static string GetPropertyName<T>(Expression<Func<T, object>> expression)
        {
            LambdaExpression lambda = expression;

            MemberExpression memberExpression;
            // For a value-type property the compiler wraps the access in a conversion to object,
            // as in x => x.Age with an int Age, so the operand is unwrapped first. Any other body
            // shape returns null.
            if (lambda.Body is UnaryExpression unaryExpression)
            {
                memberExpression = unaryExpression.Operand as MemberExpression;
            }
            else
            {
                memberExpression = lambda.Body as MemberExpression;
            }

            if (memberExpression != null)
            {
                var propertyInfo = memberExpression.Member as PropertyInfo;
                return propertyInfo.Name;
            }

            return null;
        }


    }
}

/*
 * Picks the editing template for a setting wrapper by the wrapper's exact runtime type. Each
 * wrapper type maps to a resource key, which is looked up from the container element. Found
 * templates go into a static cache keyed by resource key and shared by all instances.
 */
using DrameVel.Cof.CoreExt.UI.Configuration.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DrameVel.Cof.CoreExt.UI.Configuration.Helpers
{
    public class PropertyTemplateSelector : DataTemplateSelector
    {
        private static readonly ConcurrentDictionary<string, DataTemplate> _cachedTemplates = new ConcurrentDictionary<string, DataTemplate>();

        private static readonly IDictionary<Type, string> _dataTemplateBySettingsWraps = new Dictionary<Type, string>
        {
            { typeof(SettingStringWrap), "TextBoxValue" },
            { typeof(SettingBoolWrap), "CheckBoxValue" },
            { typeof(SettingIntWrap), "NumericUpDownValue" },
            { typeof(SettingDoubleWrap), "TextBoxValue" },
            { typeof(SettingDecimalWrap), "NumericUpDownValue" },
            { typeof(SettingEnumWrap), "ComboBoxValue" },
        };

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;
            if (null == element || null == item)
            {
                return null;
            }

            // Matching is on the exact type, so a subclass of a listed wrapper is rejected as
            // well.
            if (!_dataTemplateBySettingsWraps.ContainsKey(item.GetType()))
            {
                throw new NotSupportedException($"The type{item.GetType().Name} is not supported in the template");
            }

            string templateKey = _dataTemplateBySettingsWraps[item.GetType()];

            return GetTemplateByName(element, templateKey);
        }

        private DataTemplate GetTemplateByName(FrameworkElement element, string templateKey)
        {
            // TryFindResource runs on every call because its result is passed as a value, but only
            // the first result stored for a key is returned afterwards, whichever element asked.
            return _cachedTemplates.GetOrAdd(templateKey, element.TryFindResource(templateKey) as DataTemplate);
        }
    }
}

/*
 * Holds three strings for a metadata template: the template, its localization and localization
 * info. All three are set by the constructor and can be replaced through the setters.
 */
using System;
using java;

namespace dramevel.ip.bi.metadata.impl
{
    public class MdTemplatesCollection : java.lang.Object
    {
        /// <summary>
        /// None of the three fields is validated, so null passed to the constructor or a setter is
        /// stored as is.
        /// </summary>
        private string template;

        private string localization;

        private string localizationInfo;

        public virtual string getTemplate()
        {
            return this.template;
        }

        public virtual string getLocalization()
        {
            return this.localization;
        }

        public virtual string getLocalizationInfo()
        {
            return this.localizationInfo;
        }

        /// <summary>
        /// The setters replace a value in place, so every holder of this object sees the change.
        /// </summary>
        public virtual void setTemplate(string template)
        {
            this.template = template;
        }

        public virtual void setLocalization(string localization)
        {
            this.localization = localization;
        }

        public virtual void setLocalizationInfo(string localizationInfo)
        {
            this.localizationInfo = localizationInfo;
        }

        /// <summary>
        /// Arguments follow the field order: template, localization, then localization info.
        /// </summary>
        public MdTemplatesCollection(string template, string localization, string localizationInfo)
        {
            this.template = template;
            this.localization = localization;
            this.localizationInfo = localizationInfo;
        }
    }

}

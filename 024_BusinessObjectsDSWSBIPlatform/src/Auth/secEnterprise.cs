using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Xml;
using System.Security.Permissions;

namespace BusinessObjects.DSWS.BIPlatform.Auth {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://enterprise.businessobjects.com/4.0/secenterprise")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WsdlToCS", "1.0.7053.18109")]
    public class secEnterprise : BusinessObjects.DSWS.BIPlatform.Desktop.InfoObject {

        public bool PasswordAgeEnforced;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PasswordAgeEnforcedSpecified;

        public int ResetLogonAttemptCount;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResetLogonAttemptCountSpecified;

        public bool ReenableAccountTimeEnforced;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReenableAccountTimeEnforcedSpecified;

        public int ReenableAccountTime;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReenableAccountTimeSpecified;

        public int MinPasswordLength;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinPasswordLengthSpecified;

        public bool UnableToRepeatLastNPasswordsEnforced;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnableToRepeatLastNPasswordsEnforcedSpecified;

        public bool MinPasswordLengthEnforced;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinPasswordLengthEnforcedSpecified;

        public int UnableToRepeatNPasswordsEnforced;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnableToRepeatNPasswordsEnforcedSpecified;

        public int ProductVersion;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductVersionSpecified;

        public bool AccountDisabledAfterNFailedLogins;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountDisabledAfterNFailedLoginsSpecified;

        public int MinTimeBetweenPasswordChanges;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinTimeBetweenPasswordChangesSpecified;

        public int MaxPasswordAge;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxPasswordAgeSpecified;

        public bool MixedCaseEnforced;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MixedCaseEnforcedSpecified;

        public bool NumericEnforced;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumericEnforcedSpecified;

        public bool SpecialcharacterEnforced;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialcharacterEnforcedSpecified;

        public int MaxNumberOfAttempts;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxNumberOfAttemptsSpecified;

        public bool PluginAuditModifications;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PluginAuditModificationsSpecified;

        public int TrustedPrincipalValidTime;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrustedPrincipalValidTimeSpecified;

        public int MaxSharedSecretAge;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxSharedSecretAgeSpecified;

        public System.DateTime LastSharedSecretChangeTime;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastSharedSecretChangeTimeSpecified;

        public bool TrustedAuthenticationEnabled;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrustedAuthenticationEnabledSpecified;

        public BusinessObjects.DSWS.BIPlatform.Desktop.CustomProperties CustomProperties;
    }
}

/*
 * Pairs an authentication name with a display description. ToString returns the description, so
 * the item shows that text wherever it is rendered, while Name carries the identifier.
 */
using System;

namespace dramevel.ip.bi.pioneer.core.boe
{
    public class CrAuthItem

    {
        public const string ENTERPRISE_AUTHENTICATION_NAME_REST = "secEnterprise";
        public const string OPENID_AUTHENTICATION_NAME_REST = "OpenID";

        #region Authentication types

        /// <summary>
        /// Static and writable, unlike the two constants above, so any code can reassign these
        /// names at run time.
        /// </summary>
        public static String ENTERPRISE_AUTHENTICATION_NAME = "secEnterprise";
        public static String WINAD_AUTHENTICATION_NAME = "secWinAD";
        public static String WINNT_AUTHENTICATION_NAME = "secWinNT";
        public static String LDAP_AUTHENTICATION_NAME = "secLDAP";
        public static String SAP_AUTHENTICATION_NAME = "secSAPR3";

        #endregion Authentication types

        public string Name { get; }

        private readonly string _description;

        public CrAuthItem(string name, string description)
        {
            Name = name;
            _description = description;
        }

        public override string ToString() => _description;
    }
}

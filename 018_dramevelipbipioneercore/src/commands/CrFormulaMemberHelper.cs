/*
 * Prepares a characteristic member's text for formula input by putting a backslash before each
 * single quote, so A'B becomes A\'B. Empty text yields an empty string.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.commands
{
    public class CrFormulaMemberHelper
    {
        public static string GetMemberInputString(IQvCharacteristicMember iMember)
        {
            var memberString = "";
            
            var txtMemberString = iMember.getText();
            if (txtMemberString.Length > 0)
            {
                memberString = txtMemberString.Replace("'", "\\'");
            }

            return memberString;
        }
    }
}

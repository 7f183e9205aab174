/*
 * Pairs a flag saying whether a culture switch took place with the CultureInfo that was held
 * before it; both are plain read-write properties without checks.
 */
using System.Globalization;

namespace dramevel.ip.bi.pioneer.common.utils
{
    public class CoCultureSwitchPack
    {
        private bool mDidSwitch;
        private CultureInfo mOldCultureInfo;

        public CultureInfo OldCultureInfo
        {
            get { return mOldCultureInfo; }
            set { mOldCultureInfo = value; }
        }

        public bool DidSwitch
        {
            get { return mDidSwitch; }
            set { mDidSwitch = value; }
        }
    }
}

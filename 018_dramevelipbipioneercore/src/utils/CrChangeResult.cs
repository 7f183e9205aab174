/*
 * Holds three independent flags for the outcome of a value change: whether the change was allowed,
 * whether the input's syntax was valid, and whether the value actually changed, which starts
 * false.
 */
namespace dramevel.ip.bi.pioneer.core.utils
{
    public class CrChangeResult
    {
        private bool mValueChangeAllowed;
        private bool mSyntaxOk;
        private bool mValueChanged = false;

        public bool ValueChangeAllowed
        {
            get { return this.mValueChangeAllowed; }
            set { this.mValueChangeAllowed = value; }
        }

        public bool SyntaxOk
        {
            get { return this.mSyntaxOk; }
            set { this.mSyntaxOk = value; }
        }

        public bool ValueChanged
        {
            get { return this.mValueChanged; }
            set { this.mValueChanged = value; }
        }
    }
}

/*
 * Carries two flags for a nested exception: whether a restart is allowed, which defaults to true,
 * and whether a cancel exception was found in the cause chain.
 */
namespace dramevel.ip.bi.pioneer.core.exceptions
{
    public class CrExceptionTag
    {
        private bool mAllowRestart = true;

        public bool AllowRestart
        {
            get
            {
                return mAllowRestart;
            }
            set
            {
                mAllowRestart = value;
            }
        }
        private bool mIsCancelException;

        public bool IsCancelException
        {
            get
            {
                return mIsCancelException;
            }
            set
            {
                mIsCancelException = value;
            }
        }
    }
}

/*
 * Adds to the common session callback start and end calls, plus a check for a stored exception.
 */
namespace dramevel.ip.bi.pioneer.core.main
{
    using System.Runtime.CompilerServices;
    using dramevel.ip.bi.pioneer.common.main;

    public interface ICoreSession : ICommonSession
    {
        /// <summary>
        /// CallerMemberName makes the compiler pass the calling member's name when memberName is
        /// omitted.
        /// </summary>
        void CallbackEnd([CallerMemberName]string memberName = "");

        void CallbackStart();

        void CheckThrowStoredException();
    }
}

/*
 * Defines the matrix lifecycle states UNINITIALIZED, INITIALIZED and RUNNING as named static
 * instances compared by reference. The constructor is protected rather than private, so subclasses
 * can define further states; the name is exposed only for debugging.
 */
#region

using System;
using System.Diagnostics;
using java.lang;
using dramevel.ip.bi.pioneer.common.utils.debug;
using Object = java.lang.Object;

#endregion

namespace dramevel.ip.bi.pioneer.core.models.grid.matrix
{
    [Serializable]
    [DebuggerDisplay("{_Debug}")]
    public class CrMatrixState : ICoDebugSupport
    {
        public static readonly CrMatrixState UNINITIALIZED = new CrMatrixState("Uninitialized");
        public static readonly CrMatrixState INITIALIZED = new CrMatrixState("Initialized");
        public static readonly CrMatrixState RUNNING = new CrMatrixState("Running");
        private string mConstant;

        protected CrMatrixState(string constant)
        {
            mConstant = constant;
        }

        public string _Debug
        {
            get { return mConstant; }
        }

        public string GetDebugString()
        {
            return _Debug;
        }
    }
}

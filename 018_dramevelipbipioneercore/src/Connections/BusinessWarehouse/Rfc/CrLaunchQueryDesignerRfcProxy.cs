/*
 * Calls the RFC_SYSTEM_INFO function module on a named destination and copies the fields of its
 * RFCSI_EXPORT structure into a plain struct. The class has only static members and a private
 * constructor. Before a function object is fetched, the static list of function names is
 * registered with CrRfcProxy once per destination, and a second static list records which
 * destinations are done. call_RFC_SYSTEM_INFO fetches the function, invokes it with the session id
 * and reads the export structure only when the invoke reports success.
 */
using SAP.Middleware.Connector;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse.Rfc
{
    public class CrLaunchQueryDesignerRfcProxy : CrRfcProxy
    {
        private const String RFC_SYSTEM_INFO = "RFC_SYSTEM_INFO";
        private const String RFCSI_EXPORT = "RFCSI_EXPORT";
        private const String RFCSI_FIELD_RFCPROTO = "RFCPROTO";
        private const String RFCSI_FIELD_RFCCHARTYP = "RFCCHARTYP";
        private const String RFCSI_FIELD_RFCINTTYP = "RFCINTTYP";
        private const String RFCSI_FIELD_RFCFLOTYP = "RFCFLOTYP";
        private const String RFCSI_FIELD_RFCDEST = "RFCDEST";
        private const String RFCSI_FIELD_RFCHOST = "RFCHOST";
        private const String RFCSI_FIELD_RFCSYSID = "RFCSYSID";
        private const String RFCSI_FIELD_RFCDATABS = "RFCDATABS";		
        private const String RFCSI_FIELD_RFCDBHOST = "RFCDBHOST";
        private const String RFCSI_FIELD_RFCDBSYS = "RFCDBSYS";
        private const String RFCSI_FIELD_RFCSAPRL = "RFCSAPRL";
        private const String RFCSI_FIELD_RFCMACH = "RFCMACH";
        private const String RFCSI_FIELD_RFCOPSYS = "RFCOPSYS";
        private const String RFCSI_FIELD_RFCTZONE = "RFCTZONE";
        private const String RFCSI_FIELD_RFCDAYST = "RFCDAYST";
        private const String RFCSI_FIELD_RFCIPADDR = "RFCIPADDR";
        private const String RFCSI_FIELD_RFCKERNRL = "RFCKERNRL";
        private const String RFCSI_FIELD_RFCHOST2 = "RFCHOST2";
        private const String RFCSI_FIELD_RFCIPV6ADDR = "RFCIPV6ADDR";

        /// <summary>
        /// Function names registered for every destination; the static constructor fills it with
        /// RFC_SYSTEM_INFO as its only entry.
        /// </summary>
        private static List<String> msRfcFunctions;
        /// <summary>
        /// Destinations already passed to CrRfcProxy.Init, so a later call for the same name skips
        /// registration.
        /// </summary>
        private static List<String> msDestinations;

        /// <summary>
        /// A private constructor means no instances can be made, and all use goes through the
        /// static methods.
        /// </summary>
        private CrLaunchQueryDesignerRfcProxy()
        {
        }

        /// <summary>
        /// Runs before any static member is first used, so both lists exist by the time Init reads
        /// them.
        /// </summary>
        static CrLaunchQueryDesignerRfcProxy()
        {
            msDestinations = new List<string>();
            msRfcFunctions = new List<string>();
            msRfcFunctions.Add(RFC_SYSTEM_INFO);
        }

        protected static void Init(String iDestinationName)
        {
            // Registers only when there is at least one function name and the destination is new.
            // For example, the first call with "X" registers and records "X", and a second call
            // with "X" does nothing. Matching is exact, case-sensitive string equality.
            if (msRfcFunctions.Count > 0 && msDestinations.Contains(iDestinationName) == false)
            {
                CrRfcProxy.Init(iDestinationName, msRfcFunctions);
                // Recorded only after the base Init returns; if it throws, this line is not
                // reached and the next call tries again.
                msDestinations.Add(iDestinationName);
            }
        }

        /// <summary>
        /// Makes sure the destination is registered, then returns the function object held by the
        /// base proxy for that destination and name.
        /// </summary>
        protected static IRfcFunction GetRfcFunction(String destinationName, String iSessionId, String functionName)
        {
            Init(destinationName);
            return CrRfcProxy.GetInternalRfcFunction(destinationName, functionName);
        }

        /// <summary>
        /// Returns the invoke result. On true, the ref struct is filled from the export structure;
        /// on false, it is left exactly as the caller passed it.
        /// </summary>
        public static bool call_RFC_SYSTEM_INFO(String iDestinationName, String iSessionId, ref SRfcSystemInfo iSRfcSystemInfo)
        {
            IRfcFunction rfcFun = GetRfcFunction(iDestinationName, iSessionId, RFC_SYSTEM_INFO);

            // The destination object is looked up again by name for the invoke.
            bool result = CrRfcProxy.InvokeRfcFunction(rfcFun, CrRfcProxy.TryGetDestination(iDestinationName), iSessionId);

            if (result)
            {
                IRfcStructure struc = ((IRfcDataContainer)rfcFun).GetStructure(RFCSI_EXPORT);
                // The cast to object makes this a plain reference check, bypassing any overloaded
                // == operator. If the structure is missing, the method still returns true with the
                // struct unchanged.
                if ((object)struc != null)
                {
                    // Every field is read with GetString, so each value comes back as text
                    // whatever its remote type.
                    iSRfcSystemInfo.mProtocolVersion = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCPROTO);
                    iSRfcSystemInfo.mCharacterType = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCCHARTYP);
                    iSRfcSystemInfo.mIntegerType = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCINTTYP);
                    iSRfcSystemInfo.mFloatType = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCFLOTYP);
                    iSRfcSystemInfo.mRfcDestination = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCDEST);
                    iSRfcSystemInfo.mHostName = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCHOST);
                    iSRfcSystemInfo.mSystemId = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCSYSID);
                    iSRfcSystemInfo.mDataBs = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCDATABS);
                    iSRfcSystemInfo.mDataBaseHost = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCDBHOST);
                    iSRfcSystemInfo.mDataBaseSystem = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCDBSYS);
                    iSRfcSystemInfo.mSapRelease = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCSAPRL);
                    iSRfcSystemInfo.mMachineType = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCMACH);
                    iSRfcSystemInfo.mOperatingSystem = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCOPSYS);
                    iSRfcSystemInfo.mTimeZone = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCTZONE);
                    iSRfcSystemInfo.mDaylightSavingTime = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCDAYST);
                    iSRfcSystemInfo.mIpAddress = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCIPADDR);
                    iSRfcSystemInfo.mKernelVersion = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCKERNRL);
                    iSRfcSystemInfo.mHost2Name = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCHOST2);
                    iSRfcSystemInfo.mIpv6Address = ((IRfcDataContainer)struc).GetString(RFCSI_FIELD_RFCIPV6ADDR);
                }
            }

            return result;
        }


        /// <summary>
        /// A mutable value type, so call_RFC_SYSTEM_INFO takes it by ref to fill the caller's own
        /// copy rather than a copy of it.
        /// </summary>
        public struct SRfcSystemInfo
        {
            public String mProtocolVersion;
            public String mCharacterType;
            public String mIntegerType;
            public String mFloatType;
            public String mRfcDestination;
            public String mHostName;
            public String mSystemId;
            public String mDataBs;
            public String mDataBaseHost;
            public String mDataBaseSystem;
            public String mSapRelease;
            public String mMachineType;
            public String mOperatingSystem;
            public String mTimeZone;
            public String mDaylightSavingTime;
            public String mIpAddress;
            public String mIpv6Address;
            public String mKernelVersion;
            public String mHost2Name;

        }

    }
}

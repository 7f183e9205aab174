/*
 * Creates one bridge manager for the whole process, picked by the Office host in
 * FrameworkGlobals.CofOfficeApplication, and returns that same instance to every later caller. The
 * host is read only once, on first access, so later calls never re-check it.
 */
using System;
using DrameVel.Cof.ApplicationBuilder.Utilities.Bridge;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Office;
using Microsoft.Office.Interop.Excel;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.Bridge
{
    internal class BridgeManagerFactory
    {
        /// <summary>
        /// Shared by every access, so creation is serialised across threads.
        /// </summary>
        private static readonly object LockObject = new object();
        private static IBridgeManager _bridgeManager;

        public static IBridgeManager BridgeManager
        {
            get
            {
                if (null == _bridgeManager)
                {
                    lock (LockObject)
                    {
                        // A second null test inside the lock stops two threads that both saw null
                        // from building two managers.
                        if (null == _bridgeManager)
                        {
                            switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                            {
                            case OfficeApplicationEnum.Excel:
                                _bridgeManager = new ExcelBridgeManager();
                                break;
                            case OfficeApplicationEnum.PowerPoint:
                                _bridgeManager = new PowerPointBridgeManager();
                                break;
                            case OfficeApplicationEnum.Word:
                                _bridgeManager = new WordBridgeManager();
                                break;
                            default:
                                // Any other host throws, and the field stays null, so the next
                                // access tries again.
                                throw new NotImplementedException();
                            }
                        }
                    }
                }

                return _bridgeManager;
            }
        }
    }
}

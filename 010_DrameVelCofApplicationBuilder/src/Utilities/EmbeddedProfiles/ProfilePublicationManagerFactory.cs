/*
 * Creates one profile publication manager for the whole process, picked by the current Office
 * host, and caches it for all later callers. A null test outside the lock keeps reads lock-free
 * once the manager exists, and a second test inside the lock ensures only one instance is built.
 */
using System;
using DrameVel.Cof.Core.Excel;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.ApplicationBuilder.Utilities.EmbeddedProfiles
{
    internal class ProfilePublicationManagerFactory
    {
        private static readonly object LockObject = new object();
        private static IProfilePublicationManager _publicationManager;

        public static IProfilePublicationManager PublicationManager
        {
            get
            {
                if (null == _publicationManager)
                {
                    lock (LockObject)
                    {
                        if (null == _publicationManager)
                        {
                            // The host is read only on first creation, so the cached manager stays
                            // in use for all later calls.
                            switch (FrameworkGlobals.CofOfficeApplication.OfficeApplication)
                            {
                            case OfficeApplicationEnum.Excel:
                                _publicationManager = new ExcelPublicationManager();
                                break;
                            case OfficeApplicationEnum.PowerPoint:
                                _publicationManager = new PowerPointPublicationManager();
                                break;
                            case OfficeApplicationEnum.Word:
                                _publicationManager = new WordPublicationManager();
                                break;
                            default:
                                // Any other host throws, and the field stays null, so each later
                                // access throws again.
                                throw new NotImplementedException();
                            }
                        }
                    }
                }

                return _publicationManager;
            }
        }
    }
}

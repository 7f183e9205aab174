/*
 * Routes exceptions that nothing caught to the session messenger as error messages. Ensure hooks
 * two sources: exceptions on Windows Forms UI threads, after which the application keeps running,
 * and exceptions that reach the app domain, after which the application is told to exit.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;

namespace dramevel.ip.bi.pioneer.common.exceptions
{
    /// <summary>
    /// Description of CoUnhandledExceptionHandling
    /// </summary>
    public static class CoUnhandledExceptionHandling
    {
        #region Methods

        /// <summary>
        /// Ensures catching of unhandled exceptions
        /// </summary>
        public static void Ensure()
        {
            // Each call adds another subscription, so calling Ensure twice reports every exception
            // twice.
            AppDomain.CurrentDomain.UnhandledException += OnDomainUnhandledException;
            Application.ThreadException += OnApplicationUnhandledException;
        }

        private static void OnApplicationUnhandledException(object iSender, ThreadExceptionEventArgs iExceptionArgs)
        {
            CoSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, iExceptionArgs.Exception));
        }

        private static void OnDomainUnhandledException(object iSender, UnhandledExceptionEventArgs iExceptionArgs)
        {
            try
            {
                CoSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Error, (Exception) iExceptionArgs.ExceptionObject));
            }
            finally
            {
                // Runs in finally, so the exit request happens even if building or adding the
                // message throws.
                Application.Exit();
            }
        }

        #endregion
    }
}

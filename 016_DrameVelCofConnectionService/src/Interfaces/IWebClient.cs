/*
 * Web client that navigates to URLs, raises a Navigating event, runs between Start and
 * Stop(result), exposes cancellation through a token source, and returns cookies read-only.
 */
using DrameVel.Cof.ConnectionService.Utils;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace DrameVel.Cof.ConnectionService.Interfaces
{
    public interface IWebClient : IDisposable
    {
        event EventHandler<NavigationEventArgs> Navigating;

        bool IsCancelled { get; }

        CancellationTokenSource TokenSource { get; }

        void Navigate(Uri url);

        bool Start();
        void Stop(bool result);

        IReadOnlyCollection<Cookie> GetCookies();
    }
}

/*
 * Wraps a disposable logon dialog that can be shown with or without an owner window and reports
 * whether logon succeeded and which system is current.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.controls.connections
{
    public interface ILogonControlExAbstraction : IDisposable
    {
        DialogResult ShowDialog(IWin32Window owner);

        DialogResult ShowDialog();

        bool LogonSuccessful { get; }

        ISystemInfo CurrentSystem { get; }
    }
}

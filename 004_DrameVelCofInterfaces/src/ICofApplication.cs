using System.Collections.Generic;
using DrameVel.Cof.Interfaces.ApplicationBuilder;
using DrameVel.Cof.Interfaces.Connection;
using DrameVel.Cof.Interfaces.Connection.Destination;
using DrameVel.Cof.Interfaces.COM;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Commands;
using DrameVel.Cof.Interfaces.CustomUI.ContextMenu;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Office;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Profiling;
using DrameVel.Cof.Interfaces.Support;
using DrameVel.Cof.Interfaces.Utils;
using Microsoft.Office.Tools;

namespace DrameVel.Cof.Interfaces
{
    /// <summary>
    /// Root contract of the add-in host; plug-ins and services reach the shared factories, services
    /// and Office state through this one object.
    /// </summary>
    public interface ICofApplication
    {
        /// <summary>
        /// Gets the release info of the SAP Analytics Cloud, add-in for Microsoft Office.
        /// It includes properties like version, install path, resources path, and certificate store.
        /// </summary>
        /// <value>
        /// The release info.
        /// </value>
        IReleaseInfo ReleaseInfo { get; }
        /// <summary>
        /// Gets the Office version.
        /// </summary>
        /// <value>
        /// Office version.
        /// </value>
        OfficeVersionEnum OfficeVersion { get; }
        /// <summary>
        /// Gets the Office application.
        /// </summary>
        /// <value>
        /// Calling Office application.
        /// </value>
        OfficeApplicationEnum OfficeApplication { get; }
        /// <summary>
        /// Gets the Office theme.
        /// </summary>
        /// <value>
        /// Office theme.
        /// </value>
        OfficeThemeEnum OfficeTheme { get; }
        /// <summary>
        /// Gets the Windows theme.
        /// </summary>
        /// <value>
        /// Windows theme.
        /// </value>
        WindowsThemeEnum WindowsTheme { get; }
        /// <summary>
        /// Gets the office window helper.
        /// </summary>
        /// <value>
        /// The office window helper.
        /// </value>
        IOfficeWindowHelper OfficeWindowHelper { get; }
        /// <summary>
        /// Gets the custom task panes.
        /// </summary>
        /// <value>
        /// The custom task panes.
        /// </value>
        CustomTaskPaneCollection CustomTaskPanes { get; }
        /// <summary>
        /// Gets the command factory.
        /// </summary>
        /// <value>
        /// The command factory.
        /// </value>
        ICommandFactory CommandFactory { get; }
        /// <summary>
        /// Gets the ribbon factory.
        /// </summary>
        /// <value>
        /// The ribbon factory.
        /// </value>
        IRibbonFactory RibbonFactory { get; }
        /// <summary>
        /// Gets the context menu factory.
        /// </summary>
        /// <value>
        /// The context menu factory.
        /// </value>
        IContextMenuFactory ContextMenuFactory { get; }
        /// <summary>
        /// Gets the backstage factory.
        /// </summary>
        /// <value>
        /// The backstage factory.
        /// </value>
        IBackstageFactory BackstageFactory { get; }
        /// <summary>
        /// Gets the backstage events.
        /// </summary>
        /// <value>
        /// The backstage events.
        /// </value>
        IBackstageEvents BackstageEvents { get; }
        /// <summary>
        /// Gets the connection service.
        /// </summary>
        /// <value>
        /// The connection service.
        /// </value>
        IConnectionService ConnectionService { get; }
        /// <summary>
        /// Gets the profiling service.
        /// </summary>
        /// <value>
        /// The profiling service.
        /// </value>
        IProfilingService ProfilingService { get; }
        /// <summary>
        /// Gets the task pane manager.
        /// </summary>
        /// <value>
        /// The task pane manager.
        /// </value>
        ICofTaskPaneManager TaskPaneManager { get; }

        /// <summary>
        /// Gets the COM service.
        /// </summary>
        /// <value>
        /// The COM service.
        /// </value>
        IComService ComService { get; }
        /// <summary>
        /// Plug-ins keyed by their identifier; the dictionary is read-only, so callers cannot add
        /// or remove plug-ins through it.
        /// </summary>
        IReadOnlyDictionary<string, IPlugin> Plugins { get; }
        /// <summary>
        /// Builds the add-in tabs and answers the visibility and enabled checks for ribbon, context
        /// menu and backstage controls.
        /// </summary>
        IApplicationBuilder ApplicationBuilderService { get; }

        /// <summary>
        /// Takes the plug-in identifier as a string, the same kind of key used by Plugins.
        /// </summary>
        void PluginActivated(string pluginId);

        /// <summary>
        /// Takes a language string and applies it as the user interface language of the add-in.
        /// </summary>
        void SetSapUiLanguage(string iLanguage);

        /// <summary>
        /// Gets the service container.
        /// </summary>
        ICofServiceContainer ServiceContainer { get; }

        /// <summary>
        /// Opens an application dialog; these calls belong on the Office UI thread, like other
        /// Windows Forms work.
        /// </summary>
        void ShowAboutDialog();
        /// <summary>
        /// Opens the browser for advanced configuration settings.
        /// </summary>
        void ShowAdvancedConfigurationBrowser();
        /// <summary>
        /// The caller supplies the support service the dialog works with, so different callers can
        /// show different support data.
        /// </summary>
        void ShowAdvancedSupportDialog(ISupportService supportService);

        /// <summary>
        /// Returns the service behind the client profiling dialog instead of showing the dialog
        /// directly.
        /// </summary>
        IClientProfilingDialogService GetClientProfilingDialogService();

        /// <summary>
        /// Gets the active container.
        /// </summary>
        /// <returns></returns>
        ICofDocument GetOfficeActiveContainer();
        /// <summary>
        /// Indicates whether the current version is SAP Analytics Cloud restricted one. This indicates whether certificates used must be of the paid version.
        /// </summary>
        /// <returns></returns>
        bool IsSacRestrictedVersion { get; }
    }
}

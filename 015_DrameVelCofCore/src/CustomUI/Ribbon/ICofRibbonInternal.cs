using DrameVel.Cof.Core.Configuration;
using DrameVel.Cof.Core.Serializing;
using DrameVel.Cof.Interfaces;
using DrameVel.Cof.Interfaces.Command;
using DrameVel.Cof.Interfaces.CustomUI.Backstage;
using DrameVel.Cof.Interfaces.CustomUI.Ribbon;
using DrameVel.Cof.Interfaces.Plugin;
using Microsoft.Office.Core;
using System.Resources;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using static DrameVel.Cof.Interfaces.Command.CommandGlobals;


namespace DrameVel.Cof.Core.CustomUI.Ribbon
{
    /// <summary>
    /// Ribbon callback contract that Office loads through IRibbonExtensibility; StartUpCancelled
    /// tells the add-in to suppress ribbon changes when startup has been cancelled.
    /// </summary>
    public interface ICofRibbonInternal : IRibbonExtensibility
    {
        /// <summary>
        /// States whether measures to disable Ribbon Modification are necessary.
        /// <br/> This flag is relevant for AddIn-Runtime only, since Document-Level Customization and Add-In Customization are exclusive.
        /// </summary>
        bool StartUpCancelled { get; set; }

     
    }
}

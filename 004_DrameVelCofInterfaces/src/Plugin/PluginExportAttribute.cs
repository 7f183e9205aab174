/*
 * MEF export for plugin classes under the given contract type; as a metadata attribute it also
 * publishes Id with the export.
 */
using System;
using System.ComponentModel.Composition;

namespace DrameVel.Cof.Interfaces.Plugin
{
    [AttributeUsage(AttributeTargets.Class)]
    [MetadataAttribute]
    public class PluginExportAttribute : ExportAttribute
    {
        public PluginExportAttribute(Type iPluginType, string iId) : base(iPluginType)
        {
            Id = iId;
        }

        public string Id { get; set; }
    }
}

/*
 * Wraps one Word interop Document for the core, exposing it both typed through WordDocument and
 * untyped through the base Document property. The internal constructor means instances are created
 * only within this assembly.
 */
using DrameVel.Cof.Core.Main.Interfaces;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Plugin;
using DrameVel.Cof.Interfaces.Word;
using Microsoft.Office.Interop.Word;

namespace DrameVel.Cof.Core.Word
{
    public class CofWordDocument : Core.Office.CofDocument, IInternalCofWordDocument
    {
        public Document WordDocument { get; set; }

        public override object Document { get { return WordDocument; } }

        internal CofWordDocument(Document iDocument, IPluginsTaskFactory iPluginsTaskFactory) : base(iPluginsTaskFactory)
        {
            WordDocument = iDocument;
        }
    }
}

namespace DrameVel.Cof.PptAddin {
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
    internal sealed partial class Globals {
        
        private static Microsoft.Office.Tools.Factory _factory;
        
        private static ThisAddIn _ThisAddIn;
        
        private static ThisRibbonCollection _ThisRibbonCollection;
        
        private Globals() {
        }
        
        internal static ThisAddIn ThisAddIn {
            get {
                return DrameVel.Cof.PptAddin.Globals._ThisAddIn;
            }
            set {
                if ((DrameVel.Cof.PptAddin.Globals._ThisAddIn == null)) {
                    DrameVel.Cof.PptAddin.Globals._ThisAddIn = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Microsoft.Office.Tools.Factory Factory {
            get {
                return DrameVel.Cof.PptAddin.Globals._factory;
            }
            set {
                if ((DrameVel.Cof.PptAddin.Globals._factory == null)) {
                    DrameVel.Cof.PptAddin.Globals._factory = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static ThisRibbonCollection Ribbons {
            get {
                if ((DrameVel.Cof.PptAddin.Globals._ThisRibbonCollection == null)) {
                    DrameVel.Cof.PptAddin.Globals._ThisRibbonCollection = new ThisRibbonCollection(DrameVel.Cof.PptAddin.Globals._factory.GetRibbonFactory());
                }
                return DrameVel.Cof.PptAddin.Globals._ThisRibbonCollection;
            }
        }
    }
    
    internal sealed class ThisRibbonCollection {
        
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) {
        }
    }
}

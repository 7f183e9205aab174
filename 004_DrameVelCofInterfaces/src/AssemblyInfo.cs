using System;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Allgemeine Informationen über eine Assembly werden über die folgenden 
// Attribute gesteuert. Ändern Sie diese Attributwerte, um die Informationen zu ändern,
// die einer Assembly zugeordnet sind.
[assembly: ComVisible(false)]

[assembly: CLSCompliant(true)]

// Versionsinformationen für eine Assembly bestehen aus den folgenden vier Werten:
// 
//      Hauptversion
//      Nebenversion 
//      Buildnummer
//      Revision
//
[assembly: AssemblyFileVersion(AssemblyInfoConstants.AssemblyFileVersionString)]

[assembly: AssemblyDescription("")]
[assembly: NeutralResourcesLanguage("en", UltimateResourceFallbackLocation.MainAssembly)]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyProduct(AssemblyInfoConstants.AssemblyProductVersionString)]
[assembly: AssemblyTitle("")]
[assembly: System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.0.0")]

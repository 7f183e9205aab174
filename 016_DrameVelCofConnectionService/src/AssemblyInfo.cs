using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle(".NET for DA")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration(Framework.PatchLevel.Constants.BuildType)]
[assembly: AssemblyCompany(Framework.PatchLevel.Constants.AssemblyCompany)]
[assembly: AssemblyProduct("Connection Service")]
[assembly: AssemblyCopyright(Framework.PatchLevel.Constants.AssemblyCopyright)]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyFileVersion(Framework.PatchLevel.Constants.AssemblyFileVersionString)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("1c44bb39-47c4-4bc8-a2a3-048312d190f6")]

[assembly: CLSCompliant(true)]
[assembly: ComVisible(false)]

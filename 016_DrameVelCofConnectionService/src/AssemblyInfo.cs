using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle(".NET for DA")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration(AssemblyInfoConstants.BuildType)]
[assembly: AssemblyCompany(AssemblyInfoConstants.AssemblyCompany)]
[assembly: AssemblyProduct("Connection Service")]
[assembly: AssemblyCopyright(AssemblyInfoConstants.AssemblyCopyright)]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyFileVersion(AssemblyInfoConstants.AssemblyFileVersionString)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("1c44bb39-47c4-4bc8-a2a3-048312d190f6")]

[assembly: CLSCompliant(true)]
[assembly: ComVisible(false)]

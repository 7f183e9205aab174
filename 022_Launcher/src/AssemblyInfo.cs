using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;

[assembly: AssemblyTitle("CofOfficeLauncher")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("CofOfficeLauncher")]

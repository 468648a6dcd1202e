using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("SYRARO Admin Tool")]
[assembly: AssemblyProduct("SYRARO Admin Tool")]
[assembly: AssemblyCompany("EvnoTec")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
[assembly: InternalsVisibleTo("EvnoTec.Tests")]

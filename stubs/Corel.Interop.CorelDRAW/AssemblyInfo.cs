// Stand-in for CorelDRAW's Corel.Interop.CorelDRAW: no types, only the versions the install check reads.
using System.Reflection;

[assembly: AssemblyTitle("Corel.Interop.CorelDRAW")]
[assembly: AssemblyVersion("24.0.0.0")]
[assembly: AssemblyFileVersion("24.0.0.0")]

using System.Reflection;

// Form1 shows the title and the version in its caption, and CheckForUpdate compares the version
// with the update server's.
[assembly: AssemblyTitle("FreeSky")]
[assembly: AssemblyVersion("1.0.0.0")]

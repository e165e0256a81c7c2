using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("JalriZo.Tests")]

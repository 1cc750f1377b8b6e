using System.Runtime.CompilerServices;

// The tests drive the module's internal controller and engine wrapper.
[assembly: InternalsVisibleTo("OptimizeIndexes.Tests")]

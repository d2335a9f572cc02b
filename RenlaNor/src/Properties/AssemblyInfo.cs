using System.Runtime.CompilerServices;

// The tests drive the licence pages directly where only a real licence server would lead to them.
[assembly: InternalsVisibleTo("EnSuite.Tests")]

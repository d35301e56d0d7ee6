#region Using Directives
using System;
using System.Reflection;
using System.Runtime.InteropServices;
#endregion
#region Assembly Attributes

[assembly: AssemblyVersion("1.0.0.0")]

[assembly: Guid("66E93DE2-3164-45BE-924B-685CC278B8FB")]
#endregion

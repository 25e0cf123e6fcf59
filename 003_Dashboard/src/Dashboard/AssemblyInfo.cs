using System.Reflection;

namespace Dashboard
{
    /// <summary>
    /// The program's own assembly, by its name.
    /// </summary>
    internal static class AssemblyInfo
    {
        internal static string AssemblyName
        {
            get { return Assembly.GetExecutingAssembly().GetName().Name; }
        }
    }
}

using System.Reflection;

namespace SplineCurves
{
    /// <summary>
    /// Gives an assembly's simple name, from which the embedded resource name is built.
    /// </summary>
    internal sealed class AssemblyNameProvider
    {
        internal static string GetName(Assembly ensamblado)
        {
            return ensamblado.GetName().Name;
        }
    }
}

namespace SplineCurves
{
    /// <summary>
    /// Joins a namespace and a name into a manifest resource name, "namespace.name".
    /// </summary>
    internal sealed class ResourceNameBuilder
    {
        internal static string Build(string espacio, string nombre)
        {
            return espacio + "." + nombre;
        }
    }
}

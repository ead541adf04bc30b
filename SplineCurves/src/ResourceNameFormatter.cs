namespace SplineCurves
{
    /// <summary>
    /// Formats an assembly name as one part of a manifest resource name; the simple name is used
    /// as it is.
    /// </summary>
    internal sealed class ResourceNameFormatter
    {
        internal static string Format(string nombre)
        {
            return nombre;
        }
    }
}

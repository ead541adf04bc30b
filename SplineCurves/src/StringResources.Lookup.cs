namespace SplineCurves
{
    internal sealed partial class StringResources
    {
        /// <summary>
        /// The encoded string table is not shipped and nothing is decoded, so no text is returned;
        /// an exception built from it keeps its type and the framework's default message.
        /// </summary>
        internal static string GetString(int indice)
        {
            return null;
        }
    }
}

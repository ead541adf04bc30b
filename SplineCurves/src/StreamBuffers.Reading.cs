using System.IO;

namespace SplineCurves
{
    internal sealed partial class StreamBuffers
    {
        /// <summary>
        /// Reads the whole stream into a byte array; a missing stream gives an empty one.
        /// </summary>
        internal static byte[] ReadAll(Stream flujo)
        {
            if (flujo == null)
            {
                return new byte[0];
            }
            using (MemoryStream copia = new MemoryStream())
            {
                flujo.CopyTo(copia);
                return copia.ToArray();
            }
        }
    }
}

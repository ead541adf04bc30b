/*
 * Holds static state shared by all uses: two MemoryStream fields that start null, a lock object,
 * and int maximum and minimum values. The static constructor sets all of them once. Instances
 * carry no state.
 */
using System.IO;

namespace SplineCurves
{
    internal sealed partial class StreamBuffers
    {
        private static MemoryStream flujoLectura;

        private static MemoryStream flujoEscritura;

        private static object bloqueo;

        private static int valorMaximo;

        private static int valorMinimo;

        static StreamBuffers()
        {
            StreamBuffers.flujoLectura = default(MemoryStream);
            StreamBuffers.flujoEscritura = default(MemoryStream);
            StreamBuffers.bloqueo = new object();
            StreamBuffers.valorMaximo = int.MaxValue;
            StreamBuffers.valorMinimo = int.MinValue;
        }

        public StreamBuffers()
        {
        }
    }
}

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

        /// <summary>
        /// The buffer streams start unset, and one shared lock object is created for use across
        /// threads.
        /// </summary>
        static StreamBuffers()
        {
            StreamBuffers.flujoLectura = default(MemoryStream);
            StreamBuffers.flujoEscritura = default(MemoryStream);
            StreamBuffers.bloqueo = new object();
            // These are the Int32 maximum and minimum values.
            StreamBuffers.valorMaximo = 2147483647;
            StreamBuffers.valorMinimo = -2147483648;
        }

        public StreamBuffers()
        {
        }
    }
}

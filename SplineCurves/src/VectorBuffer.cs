namespace SplineCurves
{
    /// <summary>
    /// A fixed number of doubles, all zero at first.
    /// </summary>
    public sealed class VectorBuffer
    {
        private double[] datos;

        public VectorBuffer(int tamano)
        {
            this.datos = new double[tamano];
        }

        public double this[int indice]
        {
            get { return this.datos[indice]; }
            internal set { this.datos[indice] = value; }
        }
    }
}

namespace SplineCurves
{
    /// <summary>
    /// Sets every element of a matrix array to zero.
    /// </summary>
    internal sealed class MatrixZeroFiller
    {
        internal static void Fill(double[,] datos)
        {
            for (int i1 = datos.GetLowerBound(0); i1 <= datos.GetUpperBound(0); i1++)
            {
                for (int i2 = datos.GetLowerBound(1); i2 <= datos.GetUpperBound(1); i2++)
                {
                    datos[i1, i2] = 0.0;
                }
            }
        }
    }
}

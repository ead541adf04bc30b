/*
 * Keeps a private static Tolerance whose two values are both 1e-6.
 */
using Autodesk.AutoCAD.Geometry;

namespace SplineCurves
{
    public sealed class ToleranceDefaults
    {
        public ToleranceDefaults()
        {
        }

		private static Tolerance tolerancia = new Tolerance(1.0E-06, 1.0E-06);
    }
}

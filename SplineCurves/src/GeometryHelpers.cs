/*
 * Declares an empty sealed class with only a parameterless constructor.
 */
namespace SplineCurves
{
    public sealed class GeometryHelpers
    {
        public GeometryHelpers()
        {
        }
	}
}

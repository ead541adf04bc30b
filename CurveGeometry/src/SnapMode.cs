/*
 * Seven snap modes with explicit int values from 0 through 6.
 */
namespace CurveGeometry {
    public enum SnapMode : int {
        Mode0 = 0,
        Mode1 = 1,
        Mode2 = 2,
        Mode3 = 3,
        Mode4 = 4,
        Mode5 = 5,
        Mode6 = 6,
    }
}

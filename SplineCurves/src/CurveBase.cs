namespace SplineCurves
{
    /// <summary>
    /// The base type of the curve frames; it holds nothing of its own.
    /// </summary>
    public abstract class CurveBase
    {
    }
}

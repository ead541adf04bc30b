namespace SplineCurves
{
    /// <summary>
    /// Whether a profile frame could be fitted.
    /// </summary>
    public enum ProfileStatus
    {
        Ok,

        NoIntersection
    }
}

/*
 * Declares an empty sealed class whose only member is a public parameterless constructor.
 */
namespace SplineCurves
{
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.GraphicsInterface;
    using Autodesk.AutoCAD.ApplicationServices;
    
    
    public sealed class ProfileHelpers
    {
        
        public ProfileHelpers()
        {
        }
    }
}

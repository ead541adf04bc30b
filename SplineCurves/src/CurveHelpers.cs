/*
 * Declares an empty sealed class whose only member is a public parameterless constructor.
 */
using System.Security.Permissions;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.ApplicationServices;

namespace SplineCurves
{
    public sealed class CurveHelpers
    {
        public CurveHelpers()
        {
        }
    }
}

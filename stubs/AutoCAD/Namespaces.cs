// Stand-in for the host's AutoCAD .NET API: these namespaces are only imported by the project,
// so each holds one internal marker that makes it exist and no API.
namespace Autodesk.AutoCAD.ApplicationServices
{
    internal static class NamespaceMarker { }
}

namespace Autodesk.AutoCAD.EditorInput
{
    internal static class NamespaceMarker { }
}

namespace Autodesk.AutoCAD.Runtime
{
    internal static class NamespaceMarker { }
}

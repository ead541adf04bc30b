namespace SplineCurves {
    using System.Reflection;
    using System.Resources;
    using System.Globalization;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCodeAttribute()]
    internal sealed class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal LocalizedStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(LocalizedStrings.resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringResources.GetString(1), typeof(LocalizedStrings).Assembly);
                    LocalizedStrings.resourceMan = temp;
                }
                return LocalizedStrings.resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return LocalizedStrings.resourceCulture;
            }
            set {
                LocalizedStrings.resourceCulture = value;
            }
        }
        
        internal static string ArcoCompleto {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(8), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string ConsiderarPolilínea {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(33), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string ConsiderarSegmento {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(72), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string Continuar {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(109), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string CurvaAutoIntersecante {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(128), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string ElipseCompleta {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(171), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string ExtremoNoVálido {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(200), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string IgualarPolilínea {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(231), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string IgualarSegmento {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(264), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string ImposibleCambiar {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(295), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string LongitudMayorCero {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(328), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string NoVálido {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(363), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string QuéHacer {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(380), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string SegmentoPolilínea {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(397), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string Spline3dCerrada {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(432), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string SplineAbierta {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(463), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string Título {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(490), LocalizedStrings.resourceCulture);
            }
        }
        
        internal static string TodoDeshecho {
            get {
                return LocalizedStrings.ResourceManager.GetString(StringResources.GetString(503), LocalizedStrings.resourceCulture);
            }
        }
    }
}

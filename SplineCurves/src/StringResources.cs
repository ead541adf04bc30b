using System.Reflection;
using System.IO;

namespace SplineCurves
{
    internal sealed partial class StringResources
    {
        /// <summary>
        /// Loads the embedded resource bytes once, when the type is first used; string lookups
        /// through GetString read from these bytes.
        /// </summary>
        static StringResources()
        {
            if (resourceBytes == null)
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                string nom = ResourceNameFormatter.Format(AssemblyNameProvider.GetName(asm));
                // The manifest resource name is built from the executing assembly's own name.
                Stream str = asm.GetManifestResourceStream(ResourceNameBuilder.Build(nom, ResourceNameFormatter.Format(AssemblyNameProvider.GetName(asm))));
                resourceBytes = StreamBuffers.ReadAll(str);
            }
        }

        internal static readonly byte[] resourceBytes;

        public StringResources()
        {
        }
    }
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace SlideSeqReader.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    [CompilerGenerated]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (Resources.resourceMan == null)
                    Resources.resourceMan = new ResourceManager("SlideSeqReader.Properties.Resources", typeof(Resources).Assembly);
                return Resources.resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => Resources.resourceCulture;
            set => Resources.resourceCulture = value;
        }

        internal static Bitmap crop_checked_32 => (Bitmap)Resources.ResourceManager.GetObject(nameof(crop_checked_32), Resources.resourceCulture);

        internal static Bitmap crop_unchecked_32 => (Bitmap)Resources.ResourceManager.GetObject(nameof(crop_unchecked_32), Resources.resourceCulture);

        internal static Bitmap run_32 => (Bitmap)Resources.ResourceManager.GetObject(nameof(run_32), Resources.resourceCulture);

        internal static Bitmap settings_32 => (Bitmap)Resources.ResourceManager.GetObject(nameof(settings_32), Resources.resourceCulture);
    }
}

namespace Flip_Alert.Properties {
    using System.Drawing;
    using System.IO;
    using System.Resources;

    /// <summary>The strongly typed resources of Flip_Alert.Properties (the manifest resource "Flip_Alert.Properties.Resources").</summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Flip_Alert.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap Showalert {
            get { return (Bitmap)ResourceManager.GetObject("Showalert"); }
        }

        internal static Bitmap afteralert {
            get { return (Bitmap)ResourceManager.GetObject("afteralert"); }
        }
    }
}

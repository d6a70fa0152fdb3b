namespace OneTouch.Properties {
    using System.Drawing;
    using System.IO;
    using System.Resources;

    /// <summary>The strongly typed resources of OneTouch.Properties (the manifest resource "OneTouch.Properties.Resources").</summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("OneTouch.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap sound {
            get { return (Bitmap)ResourceManager.GetObject("sound"); }
        }

        internal static Bitmap sound_mute {
            get { return (Bitmap)ResourceManager.GetObject("sound_mute"); }
        }
    }
}

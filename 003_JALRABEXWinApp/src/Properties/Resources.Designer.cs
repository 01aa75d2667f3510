namespace JALRABEX.WinApp.Properties {
    /// <summary>
    ///   The program's images and icons (Properties/Resources.resx).
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("JALRABEX.WinApp.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon AC {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("AC"); }
        }

        internal static System.Drawing.Icon SAM {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("SAM"); }
        }

        internal static System.Drawing.Bitmap AC10_Splash {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AC10_Splash"); }
        }

        internal static System.Drawing.Bitmap SMEr2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SMEr2"); }
        }

        internal static System.Drawing.Bitmap SuiteScreen {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SuiteScreen"); }
        }

        internal static System.Drawing.Bitmap ArrowUp {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ArrowUp"); }
        }

        internal static System.Drawing.Bitmap ArrowDown {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ArrowDown"); }
        }

        internal static System.Drawing.Bitmap ArrowLeft {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ArrowLeft"); }
        }

        internal static System.Drawing.Bitmap ArrowRight {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ArrowRight"); }
        }

        internal static System.Drawing.Bitmap Category_Normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Category_Normal"); }
        }

        internal static System.Drawing.Bitmap Category_MouseOver {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Category_MouseOver"); }
        }

        internal static System.Drawing.Bitmap Category_Selected {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Category_Selected"); }
        }
    }
}

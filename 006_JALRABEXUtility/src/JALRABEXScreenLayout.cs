/*
 * Keeps one shared button height and derives layout sizes from it, with 80 as the full-size
 * height. Setting iButtonHeight updates the height difference that the Resize methods subtract
 * from controls and forms and add to containers, and small buttons shrink the form and skip
 * background icons.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

namespace JALRABEX.Utility
{
    public class JALRABEXScreenLayout
    {
        /// <summary>
        /// The difference starts at 32 until iButtonHeight is set; the setter recomputes it as 80
        /// minus the height, so 60 gives 20 and a form height of 710.
        /// </summary>
        private static Int32 _iButtonHeight = 80;
        private static Int32 _iHeightChanged = 32;

        public static Int32 iButtonHeight
        {
            get
            {
                return _iButtonHeight;
            }
            set
            {
                _iButtonHeight = value;
                _iHeightChanged = 80 - _iButtonHeight;
            }
        }

        public static Boolean isSmallButton
        {
            get
            {
                if (iButtonHeight < 80)
                    return true;
                else
                    return false;
            }
        }

        public static Int32 iFormHeight
        {
            get
            {
                // Only heights below 80 shrink the form. A height above 80 gives a negative
                // difference that still counts as full size here, while the Resize methods would
                // then grow controls.
                if (isSmallButton)
                    return 730 - _iHeightChanged;
                else
                    return 730;
            }
        }

        public static Int32 iFormWidth
        {
            get
            {
                return 1000;
            }
        }

        public static void ResizeControl(Control control)
        {
            // Each Resize call adjusts the current Height, so calling it twice applies the
            // difference twice.
            control.Height = control.Height - _iHeightChanged;
        }

        public static void ResizeContainer(Control control)
        {
            control.Height = control.Height + _iHeightChanged;
        }

        public static void ResizeForm(Control control)
        {
            control.Height = control.Height - _iHeightChanged;
        }

        public static void ChangeControlBackground(Control control, String sName)
        {
            if (isSmallButton) return;

            control.BackgroundImage = ButtonIcon(sName);
        }

        public static Image ButtonIcon(String sName)
        {
            // GetObject returns null for an unknown name, which clears the background.
            return (Image)(JALRABEX.Utility.Properties.Resources.ResourceManager.GetObject(sName));
        }
    }
}

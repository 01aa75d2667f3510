/*
 * Swaps a button's background image between named entries of the project resources as the pointer
 * enters and leaves and as the button is enabled or disabled. The text is aligned to the bottom
 * whenever an image is shown. The resource names live in three string properties, and Initialise
 * must be called from code after they are set to show the resting image. In small-button mode,
 * chosen through Initialise(true), the control is resized instead and all image swapping is
 * skipped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALRABEX.Utility
{
    public class ccButton : Button
    {
        /// <summary>
        /// Resource names, where empty means no image for that state; the setters turn null into
        /// empty so the comparisons with "" below hold.
        /// </summary>
        private string sImageMouseEnter = "";
        private string sImageMouseLeave = "";
        private string sImageDisabled = "";

        /// <summary>
        /// Set only by Initialise(bool); while it is true, the mouse and enabled handlers leave the
        /// background alone.
        /// </summary>
        private bool isSmallButton = false;

        public string ImageMouseEnter
        {
            get 
            {
                return sImageMouseEnter; 
            }
            set 
            {
                sImageMouseEnter = value ?? ""; 
            }
        }

        public string ImageMouseLeave
        {
            get
            {
                return sImageMouseLeave;
            }
            set
            {
                sImageMouseLeave = value ?? "";
            }
        }

        public string ImageDisabled
        {
            get
            {
                return sImageDisabled;
            }
            set
            {
                sImageDisabled = value ?? "";
            }
        }
        
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public ccButton()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        //make public so can call with menu item e.g Email, Print

        public void Initialise()
        {
            //need to set again in code, designer doesn't work after changes to resource file
            try
            {
                if (sImageMouseLeave != "")
                {
                    // GetObject looks the name up at run time, so a name that is not found yields
                    // a null image; any exception in this block is swallowed and the button keeps
                    // its current look.
                    BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject(sImageMouseLeave);
                    TextAlign = ContentAlignment.BottomCenter;
                }
            }
            catch { }
        }

        public void Initialise(bool isSmallButton)
        {
            //need to set again in code, designer doesn't work after changes to resource file
            try
            {
                // Stored before branching so later mouse and enabled events know which mode
                // applies.
                this.isSmallButton = isSmallButton;
                if (isSmallButton)
                {
                    JALRABEXScreenLayout.ResizeControl(this);
                    // The only caption that is shortened for the smaller size.
                    if (Text == "Print Envelope") Text = "Envelope";
                }
                else Initialise();
            }
            catch { }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // A disabled button keeps the image set by OnEnabledChanged instead of reacting to
            // hover.
            if (!Enabled) return;

            if (!isSmallButton)
            {
                if (sImageMouseEnter != "")
                {
                    BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject(sImageMouseEnter);
                    TextAlign = ContentAlignment.BottomCenter;
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (!Enabled) return;

            if (!isSmallButton)
            {
                if (sImageMouseLeave != "")
                {
                    BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject(sImageMouseLeave);
                    TextAlign = ContentAlignment.BottomCenter;
                }
                else
                {
                    // With no resting image, the button falls back to a plain look, undoing the
                    // bottom alignment set on enter.
                    BackgroundImage = null;
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (!isSmallButton)
            {
                if (!Enabled)
                {
                    // With no disabled image named, whatever image was last shown stays while the
                    // button is disabled.
                    if (sImageDisabled != "")
                    {
                        BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject(sImageDisabled);
                        TextAlign = ContentAlignment.BottomCenter;
                    }
                }
                else
                {
                    // Re-enabling restores the same resting state as OnMouseLeave, even if the
                    // pointer is over the button.
                    if (sImageMouseLeave != "")
                    {
                        BackgroundImage = (Image)Properties.Resources.ResourceManager.GetObject(sImageMouseLeave);
                        TextAlign = ContentAlignment.BottomCenter;
                    }
                    else
                    {
                        BackgroundImage = null;
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    }
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

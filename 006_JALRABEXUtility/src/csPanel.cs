/*
 * Turns a bordered inner panel into a handle for dragging and resizing another control inside a
 * parent panel. Init names the control to act on (by default this one) and the panel whose size
 * bounds it, and sets which of the eight edge and corner handles may be used. Pressing the inner
 * panel starts a drag, and pressing a handle starts a resize. Each mouse move then sets the
 * target's new bounds from the offset against the point where the press began. Assigning Selected
 * is what shows or hides the handles. addControl fills the inner panel with disabled content for
 * display.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace JALRABEX.Utility {
public class csPanel : UserControl
{
    public csPanel()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Move allows dragging, Resize allows the edge handles, Both allows each, and None disables
    /// every mouse action.
    /// </summary>
    public enum enumMoveOrResize
    {
        Move,
        Resize,
        Both,
        None
    }
    /// <summary>
    /// Init sets the direction flags from this value, so changing the field directly afterwards
    /// leaves the flags as they were.
    /// </summary>
    public enumMoveOrResize MoveOrResize = enumMoveOrResize.None;

    /// <summary>
    /// The control that is moved and resized; the parent panel's Width and Height set the limits
    /// for its new position and size.
    /// </summary>
    private Control ctrlContainer;
    private Panel pParent;

    private bool bSelected = false;
    public bool Selected
    {
        get { return bSelected; }
        // Handle visibility is only refreshed here, so call Init or setResizableDirection before
        // assigning Selected.
        set { bSelected = value; setResizeVisible(); }
    }
    private bool bMoving = false;
    private bool bResizing = false;
    /// <summary>
    /// Direction flags only decide which handles are shown; a pressed handle is not checked against
    /// them.
    /// </summary>
    private bool bResizeN = false, bResizeS = false, bResizeE = false, bResizeW = false;
    private bool bResizeNE = false, bResizeNW = false, bResizeSE = false, bResizeSW = false;

    /// <summary>
    /// Shared by dragging and resizing, in the coordinates of whichever control was pressed.
    /// </summary>
    private Point ptCursorStartLocation = Point.Empty;
    private Point ptBottomRightLocation = Point.Empty;

    public Point location
    {
        // Reports the inner panel's origin rather than the control's, so the value is the
        // control's Location shifted forward by the 3-pixel inset.
        get { return new Point(this.Location.X + 3, this.Location.Y + 3); }
    }
    public Size size
    {
        get { return this.panel1.Size; }
    }
    public int PanelWidth
    {
        get { return this.panel1.Width; }
    }
    public int PanelHeight
    {
        get { return this.panel1.Height; }
    }

    /// <summary>
    /// Passes this control as the target, so the control moves and resizes itself.
    /// </summary>
    public void Init(Panel p, enumMoveOrResize MoveResize)
    {
        Init(p, this, MoveResize);
    }
    public void Init(Panel p, Control container, enumMoveOrResize MoveResize)
    {
        pParent = p;
        ctrlContainer = container;
        MoveOrResize = MoveResize;
        // Resize and Both turn on all eight directions; Move and None turn them all off.
        if (MoveOrResize == enumMoveOrResize.Resize || MoveOrResize == enumMoveOrResize.Both)
            setResizableDirection(true, true, true, true, true, true, true, true);
        else
            setResizableDirection(false, false, false, false, false, false, false, false);

        // Unless the current account type is Developer, both backgrounds are transparent, so only
        // the border and contents show.
        if ((CurrentAccess.norsavexAccType) != CurrentAccess.NorsaVexAccountType.Developer)
        {
            this.BackColor = Color.Transparent;
            panel1.BackColor = Color.Transparent;
        }
    }

    public void setResizableDirection(bool isNorth, bool isNorthEast, bool isEast, bool isSouthEast, bool isSouth, bool isSouthWest, bool isWest, bool isNorthWest)
    {
        bResizeN = isNorth;
        bResizeS = isSouth;
        bResizeE = isEast;
        bResizeW = isWest;
        bResizeNE = isNorthEast;
        bResizeNW = isNorthWest;
        bResizeSE = isSouthEast;
        bResizeSW = isSouthWest;
    }

    private void setResizeVisible()
    {
        // Handles show only while selected and in a resizing mode; otherwise all eight are hidden
        // whatever the flags say.
        if (bSelected && (MoveOrResize == enumMoveOrResize.Resize || MoveOrResize == enumMoveOrResize.Both))
        {
            this.resizeN.Visible = bResizeN;
            this.resizeNE.Visible = bResizeNE;
            this.resizeNW.Visible = bResizeNW;
            this.resizeS.Visible = bResizeS;
            this.resizeSE.Visible = bResizeSE;
            this.resizeSW.Visible = bResizeSW;
            this.resizeE.Visible = bResizeE;
            this.resizeW.Visible = bResizeW;
        }
        else
        {
            this.resizeN.Visible = false;
            this.resizeNE.Visible = false;
            this.resizeNW.Visible = false;
            this.resizeS.Visible = false;
            this.resizeSE.Visible = false;
            this.resizeSW.Visible = false;
            this.resizeE.Visible = false;
            this.resizeW.Visible = false;
        }
    }

    #region Event Handlers
    private void panel1_MouseEnter(object sender, EventArgs e)
    {
        // The move cursor appears only when dragging is allowed.
        if (MoveOrResize != enumMoveOrResize.Move && MoveOrResize != enumMoveOrResize.Both)
            return;

        panel1.Cursor = Cursors.SizeAll;
    }

    private void panel1_MouseLeave(object sender, EventArgs e)
    {
        panel1.Cursor = Cursors.Default;
    }

    private void panel1_MouseDown(object sender, MouseEventArgs e)
    {
        if (MoveOrResize == enumMoveOrResize.None)
            return;
        // Passes the press on to this control's own OnMouseDown whenever any mode is set, even in
        // Resize mode where no drag starts.
        base.OnMouseDown(e);

        if (MoveOrResize != enumMoveOrResize.Move && MoveOrResize != enumMoveOrResize.Both)
            return;

        bMoving = true;
        ptCursorStartLocation = new Point(e.X, e.Y);
    }

    private void panel1_MouseUp(object sender, MouseEventArgs e)
    {
        bMoving = false;
    }

    private void panel1_MouseMove(object sender, MouseEventArgs e)
    {
        // No drag is in progress, or the pointer has not moved from the grab point.
        if (!bMoving || (e.X == ptCursorStartLocation.X && e.Y == ptCursorStartLocation.Y))
            return;

        // The inner panel moves with the target, so the grab point stays at a fixed place under
        // the cursor. With Left 10, a grab at X 20 and the pointer at X 25, the new Left is 15.
        int iLeft = e.X - ptCursorStartLocation.X + ctrlContainer.Left;
        int iTop = e.Y - ptCursorStartLocation.Y + ctrlContainer.Top;

        // The limits let the 3-pixel border hang outside the parent, so the inner panel can reach
        // each edge. With a parent 300 wide and a target 100 wide, Left stays between -3 and 203.
        iLeft = Math.Max(Math.Min(iLeft, pParent.Width - ctrlContainer.Width  + 3), -3);
        iTop = Math.Max(Math.Min(iTop, pParent.Height - ctrlContainer.Height  + 3), -3);

        ctrlContainer.Location = new Point(iLeft, iTop);
    }

    private void resizeImg_MouseEnter(object sender, EventArgs e)
    {
        Control cSender = (Control)sender;

        // Picks the cursor from the handle's Name, so these strings must match the names set in
        // InitializeComponent.
        switch (cSender.Name)
        {
            case "resizeN":
            case "resizeS":
                cSender.Cursor = Cursors.SizeNS;
                break;
            case "resizeE":
            case "resizeW":
                cSender.Cursor = Cursors.SizeWE;
                break;
            case "resizeNW":
            case "resizeSE":
                cSender.Cursor = Cursors.SizeNWSE;
                break;
            case "resizeSW":
            case "resizeNE":
                cSender.Cursor = Cursors.SizeNESW;
                break;
        }
    }

    private void resizeImg_MouseLeave(object sender, EventArgs e)
    {
        Control cSender = (Control)sender;
        cSender.Cursor = Cursors.Default;
    }

    private void resizeImg_MouseDown(object sender, MouseEventArgs e)
    {
        if (MoveOrResize != enumMoveOrResize.Resize && MoveOrResize != enumMoveOrResize.Both)
            return;

        // Resizing shows a white background until release, when it goes back to transparent
        // whatever Init chose.
        bResizing = true;
        this.BackColor = Color.White;
        panel1.BackColor = Color.White;
        ptCursorStartLocation = new Point(e.X, e.Y);
    }

    private void resizeImg_MouseUp(object sender, MouseEventArgs e)
    {
        bResizing = false;
        this.BackColor = Color.Transparent;
        panel1.BackColor = Color.Transparent;
    }

    private void resizeImg_MouseMove(object sender, MouseEventArgs e)
    {
        // One minimum, 86 pixels, limits both width and height.
        int iMinWidth = 86;

        if (bResizing == false)
            return;
        else if (e.X == ptCursorStartLocation.X && e.Y == ptCursorStartLocation.Y)
            return;

        Control cSender = (Control)sender;
        int iLeft = ctrlContainer.Left;
        int iTop = ctrlContainer.Top;
        int iWidth = ctrlContainer.Width;
        int iHeight = ctrlContainer.Height;
        int iRight = iLeft + iWidth;
        // Right and bottom are kept so that north and west drags leave the opposite edge where it
        // was.
        int iBottom = iTop + iHeight;

        Point ptCursorLocation = new Point(e.X - ptCursorStartLocation.X, e.Y - ptCursorStartLocation.Y);

        if (cSender.Name == "resizeN" || cSender.Name == "resizeNE" || cSender.Name == "resizeNW")
        {
            // With Top 50 and Height 100, the bottom is 150. A north drag of -10 gives Top 40 and
            // Height 110. Top can go no lower than 64, which keeps the height at 86 or more.
            iTop = ctrlContainer.Top + ptCursorLocation.Y;
            iTop = Math.Max(Math.Min(iTop, iBottom - iMinWidth), -3);
            iHeight = iBottom - iTop;
        }
        if (cSender.Name == "resizeS" || cSender.Name == "resizeSE" || cSender.Name == "resizeSW")
        {
            iHeight = ctrlContainer.Height + ptCursorLocation.Y;
            // Height is kept between 86 and the room below Top in the parent, plus the 3-pixel
            // overhang.
            iHeight = Math.Max(Math.Min(iHeight, pParent.Height - iTop + 3), iMinWidth);
        }
        if (cSender.Name == "resizeE" || cSender.Name == "resizeNE" || cSender.Name == "resizeSE")
        {
            iWidth = ctrlContainer.Width + ptCursorLocation.X;
            iWidth = Math.Max(Math.Min(iWidth, pParent.Width - iLeft + 3), iMinWidth);
        }
        if (cSender.Name == "resizeW" || cSender.Name == "resizeNW" || cSender.Name == "resizeSW")
        {
            // West works like north: Left moves, Right stays fixed, and Width is recomputed.
            iLeft = ctrlContainer.Left + ptCursorLocation.X;
            iLeft = Math.Max(Math.Min(iLeft, iRight - iMinWidth), -3);
            iWidth = iRight - iLeft;
        }

        // Location is set before Size, and both are set together even when only one of them
        // changed.
        ctrlContainer.Location = new Point(iLeft, iTop);
        ctrlContainer.Size = new Size(iWidth, iHeight);
    }

    #endregion

    public void addControl(Control[] ctrls)
    {
        // Clears the panel first, so each call replaces its contents instead of adding to them.
        panel1.Controls.Clear();
        foreach (Control c in ctrls)
        {
            // Content is disabled, so it shows but takes no input, and its text is set to black.
            c.Enabled = false;
            c.ForeColor = Color.Black;
            panel1.Controls.Add(c);
        }
    }
    
    public void addControl(Control ctrl)
    {
        panel1.Controls.Clear();
        ctrl.Enabled = false;
        ctrl.ForeColor = Color.Black;
        panel1.Controls.Add(ctrl);
    }
    #region Component Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if ( disposing && (components != null) )
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.panel1 = new System.Windows.Forms.Panel();
        this.resizeNW = new System.Windows.Forms.PictureBox();
        this.resizeSW = new System.Windows.Forms.PictureBox();
        this.resizeSE = new System.Windows.Forms.PictureBox();
        this.resizeNE = new System.Windows.Forms.PictureBox();
        this.resizeN = new System.Windows.Forms.PictureBox();
        this.resizeS = new System.Windows.Forms.PictureBox();
        this.resizeW = new System.Windows.Forms.PictureBox();
        this.resizeE = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.resizeNW)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeSW)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeSE)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeNE)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeN)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeS)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeW)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeE)).BeginInit();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.panel1.BackColor = System.Drawing.Color.White;
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.panel1.Location = new System.Drawing.Point(3, 3);
        this.panel1.Margin = new System.Windows.Forms.Padding(0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(94, 94);
        this.panel1.TabIndex = 0;
        this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
        this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
        this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
        this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
        this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
        // 
        // resizeNW
        // 
        this.resizeNW.BackColor = System.Drawing.Color.White;
        this.resizeNW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.resizeNW.Location = new System.Drawing.Point(0, 0);
        this.resizeNW.Margin = new System.Windows.Forms.Padding(0);
        this.resizeNW.Name = "resizeNW";
        this.resizeNW.Size = new System.Drawing.Size(7, 7);
        this.resizeNW.TabIndex = 1;
        this.resizeNW.TabStop = false;
        this.resizeNW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseDown);
        this.resizeNW.MouseEnter += new System.EventHandler(this.resizeImg_MouseEnter);
        this.resizeNW.MouseLeave += new System.EventHandler(this.resizeImg_MouseLeave);
        this.resizeNW.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseMove);
        this.resizeNW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseUp);
        // 
        // resizeSW
        // 
        this.resizeSW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.resizeSW.BackColor = System.Drawing.Color.White;
        this.resizeSW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.resizeSW.Location = new System.Drawing.Point(0, 93);
        this.resizeSW.Margin = new System.Windows.Forms.Padding(0);
        this.resizeSW.Name = "resizeSW";
        this.resizeSW.Size = new System.Drawing.Size(7, 7);
        this.resizeSW.TabIndex = 2;
        this.resizeSW.TabStop = false;
        this.resizeSW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseDown);
        this.resizeSW.MouseEnter += new System.EventHandler(this.resizeImg_MouseEnter);
        this.resizeSW.MouseLeave += new System.EventHandler(this.resizeImg_MouseLeave);
        this.resizeSW.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseMove);
        this.resizeSW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseUp);
        // 
        // resizeSE
        // 
        this.resizeSE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.resizeSE.BackColor = System.Drawing.Color.White;
        this.resizeSE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.resizeSE.Location = new System.Drawing.Point(93, 93);
        this.resizeSE.Margin = new System.Windows.Forms.Padding(0);
        this.resizeSE.Name = "resizeSE";
        this.resizeSE.Size = new System.Drawing.Size(7, 7);
        this.resizeSE.TabIndex = 3;
        this.resizeSE.TabStop = false;
        this.resizeSE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseDown);
        this.resizeSE.MouseEnter += new System.EventHandler(this.resizeImg_MouseEnter);
        this.resizeSE.MouseLeave += new System.EventHandler(this.resizeImg_MouseLeave);
        this.resizeSE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseMove);
        this.resizeSE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseUp);
        // 
        // resizeNE
        // 
        this.resizeNE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.resizeNE.BackColor = System.Drawing.Color.White;
        this.resizeNE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.resizeNE.Location = new System.Drawing.Point(93, 0);
        this.resizeNE.Margin = new System.Windows.Forms.Padding(0);
        this.resizeNE.Name = "resizeNE";
        this.resizeNE.Size = new System.Drawing.Size(7, 7);
        this.resizeNE.TabIndex = 4;
        this.resizeNE.TabStop = false;
        this.resizeNE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseDown);
        this.resizeNE.MouseEnter += new System.EventHandler(this.resizeImg_MouseEnter);
        this.resizeNE.MouseLeave += new System.EventHandler(this.resizeImg_MouseLeave);
        this.resizeNE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseMove);
        this.resizeNE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseUp);
        // 
        // resizeN
        // 
        this.resizeN.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.resizeN.BackColor = System.Drawing.Color.White;
        this.resizeN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.resizeN.Location = new System.Drawing.Point(47, 0);
        this.resizeN.Margin = new System.Windows.Forms.Padding(0);
        this.resizeN.Name = "resizeN";
        this.resizeN.Size = new System.Drawing.Size(7, 7);
        this.resizeN.TabIndex = 5;
        this.resizeN.TabStop = false;
        this.resizeN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseDown);
        this.resizeN.MouseEnter += new System.EventHandler(this.resizeImg_MouseEnter);
        this.resizeN.MouseLeave += new System.EventHandler(this.resizeImg_MouseLeave);
        this.resizeN.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseMove);
        this.resizeN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseUp);
        // 
        // resizeS
        // 
        this.resizeS.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.resizeS.BackColor = System.Drawing.Color.White;
        this.resizeS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.resizeS.Location = new System.Drawing.Point(47, 93);
        this.resizeS.Margin = new System.Windows.Forms.Padding(0);
        this.resizeS.Name = "resizeS";
        this.resizeS.Size = new System.Drawing.Size(7, 7);
        this.resizeS.TabIndex = 6;
        this.resizeS.TabStop = false;
        this.resizeS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseDown);
        this.resizeS.MouseEnter += new System.EventHandler(this.resizeImg_MouseEnter);
        this.resizeS.MouseLeave += new System.EventHandler(this.resizeImg_MouseLeave);
        this.resizeS.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseMove);
        this.resizeS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseUp);
        // 
        // resizeW
        // 
        this.resizeW.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.resizeW.BackColor = System.Drawing.Color.White;
        this.resizeW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.resizeW.Location = new System.Drawing.Point(0, 47);
        this.resizeW.Margin = new System.Windows.Forms.Padding(0);
        this.resizeW.Name = "resizeW";
        this.resizeW.Size = new System.Drawing.Size(7, 7);
        this.resizeW.TabIndex = 7;
        this.resizeW.TabStop = false;
        this.resizeW.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseDown);
        this.resizeW.MouseEnter += new System.EventHandler(this.resizeImg_MouseEnter);
        this.resizeW.MouseLeave += new System.EventHandler(this.resizeImg_MouseLeave);
        this.resizeW.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseMove);
        this.resizeW.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseUp);
        // 
        // resizeE
        // 
        this.resizeE.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.resizeE.BackColor = System.Drawing.Color.White;
        this.resizeE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.resizeE.Location = new System.Drawing.Point(93, 47);
        this.resizeE.Margin = new System.Windows.Forms.Padding(0);
        this.resizeE.Name = "resizeE";
        this.resizeE.Size = new System.Drawing.Size(7, 7);
        this.resizeE.TabIndex = 8;
        this.resizeE.TabStop = false;
        this.resizeE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseDown);
        this.resizeE.MouseEnter += new System.EventHandler(this.resizeImg_MouseEnter);
        this.resizeE.MouseLeave += new System.EventHandler(this.resizeImg_MouseLeave);
        this.resizeE.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseMove);
        this.resizeE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeImg_MouseUp);
        // 
        // csPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.resizeE);
        this.Controls.Add(this.resizeW);
        this.Controls.Add(this.resizeS);
        this.Controls.Add(this.resizeN);
        this.Controls.Add(this.resizeNE);
        this.Controls.Add(this.resizeSE);
        this.Controls.Add(this.resizeSW);
        this.Controls.Add(this.resizeNW);
        this.Controls.Add(this.panel1);
        this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = "csPanel";
        this.Size = new System.Drawing.Size(100, 100);
        ((System.ComponentModel.ISupportInitialize)(this.resizeNW)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeSW)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeSE)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeNE)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeN)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeS)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeW)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resizeE)).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// The inner panel sits 3 pixels in from each side of the 100-pixel control. The 7-pixel
    /// handles are anchored to the corners and edge midpoints, so they follow its resizing.
    /// </summary>
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.PictureBox resizeNW;
    private System.Windows.Forms.PictureBox resizeSW;
    private System.Windows.Forms.PictureBox resizeSE;
    private System.Windows.Forms.PictureBox resizeNE;
    private System.Windows.Forms.PictureBox resizeN;
    private System.Windows.Forms.PictureBox resizeS;
    private System.Windows.Forms.PictureBox resizeW;
    private System.Windows.Forms.PictureBox resizeE;
    #endregion
}}

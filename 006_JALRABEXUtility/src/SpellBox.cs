/*
 * Hosts a WPF TextBox with spell checking inside a WinForms ElementHost so it can sit on a form.
 * Text, SelectedText, Multiline (AcceptsReturn) and WordWrap are mapped straight onto the hosted
 * box.
 */
using System;
using System.ComponentModel;
using System.Drawing;

[DesignerAttribute(typeof(System.Windows.Forms.Design.ControlDesigner))]
class SpellBox : System.Windows.Forms.Integration.ElementHost
{
    System.Windows.Controls.TextBox box;
    public SpellBox()
    {
        box = new System.Windows.Controls.TextBox();
        base.Child = box;
        // The WPF TextChanged is passed on as the WinForms TextChanged event, so form code can
        // subscribe as it would on a normal TextBox.
        box.TextChanged += (s, e) => OnTextChanged(EventArgs.Empty);
        box.SpellCheck.IsEnabled = true;
        box.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
        Size = new Size(100, 20);
    }
    
    public override string Text
    {
        get { return box.Text; }
        set { box.Text = value; }
    }
    [DefaultValue(false)]
    public bool Multiline
    {
        get { return box.AcceptsReturn; }
        set { box.AcceptsReturn = value; }
    }
    [DefaultValue(false)]
    public bool WordWrap
    {
        get { return box.TextWrapping != System.Windows.TextWrapping.NoWrap; }
        set { box.TextWrapping = value ? System.Windows.TextWrapping.Wrap : System.Windows.TextWrapping.NoWrap; }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new System.Windows.UIElement Child
    {
        get { return base.Child; }
        // Assignments are ignored so the hosted spell-checking box cannot be swapped out, and
        // Hidden keeps the designer from writing it.
        set { /* nothing */ }
    }
    public string SelectedText
    {
        get { return box.SelectedText; }
        set { box.SelectedText = value; }
    }
}

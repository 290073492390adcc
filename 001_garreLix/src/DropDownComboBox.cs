/*
 * Specializes the teldeVex custom combo box. The container-taking constructor registers the
 * control with that container and subscribes to the base's CustomDropDown and SelectByEnter
 * events, while the parameterless constructor only initializes the control.
 */
using System.ComponentModel;

public sealed partial class DropDownComboBox : teldeVex.VALRARIXCustComboBox
{
    private System.ComponentModel.IContainer components;
    public DropDownComboBox()
    {
        this.InitializeComponent();
    }
    public DropDownComboBox(System.ComponentModel.IContainer container)
    {
        container.Add(this);
        this.InitializeComponent();
        base.CustomDropDown += new teldeVex.VALRARIXCustComboBox.CustomDropDownHandler(this.OnCustomDropDown);
        base.SelectByEnter += new teldeVex.VALRARIXCustComboBox.selectenter(this.OnSelectByEnter);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}

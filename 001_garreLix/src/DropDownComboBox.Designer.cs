public sealed partial class DropDownComboBox
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }

    // With no picker of its own, F4 (or a click) opens the box's own item list.
    private void OnCustomDropDown(object sender)
    {
        this.DroppedDown = this.Items.Count > 0;
    }

    // Enter selects the item whose text is exactly the typed text.
    private void OnSelectByEnter()
    {
        int i = this.FindStringExact(this.Text);
        if (i >= 0)
            this.SelectedIndex = i;
    }
}

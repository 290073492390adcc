using System.Windows.Forms;

/// <summary>
/// Opened by MainForm.OpenForm(NN), each under its number. Nothing but their names is known of
/// these windows, so they are plain, empty forms.
/// </summary>
public sealed class MenuForm13 : Form { }
public sealed class MenuForm15 : Form { }
public sealed class MenuForm20 : Form { }
public sealed class MenuForm26 : Form { }
public sealed class MenuForm46 : Form { }
public sealed class MenuForm48 : Form { }
public sealed class MenuForm69 : Form { }
public sealed class MenuForm76 : Form { }
public sealed class MenuForm86 : Form { }
public sealed class MenuForm89 : Form { }

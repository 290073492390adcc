/*
 * Defines Windows Forms input controls that filter keys, reformat their text and recolor
 * themselves on focus changes, plus a double-buffered list view and the FieldDataType enum. The
 * pickers and the first combo box turn Return into a Tab keystroke through SendKeys, so Enter
 * moves focus to the next control. The text box and both combo boxes share one coloring rule. On
 * focus they take SelectedBackColor and on losing focus they turn white, but a box whose back
 * color is LightPink keeps it until it holds a value. FieldDataType selects the text box's key
 * filter, its currency formatting and the emptiness test in that coloring rule.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace teldeVex 
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers=false)]
    // BEGIN DEFINE IDPCONTROLS =============================================================
    public class VALRARIXTimePicker : DateTimePicker
    {
        // mandatory
        public Boolean Mandatory { get; set; }
        // label
        public string Label { get; set; }

        /// <summary>
        /// Custom format makes CustomFormat decide both the display and what Text returns, and
        /// ShowUpDown replaces the calendar drop-down with a spin control for editing the time.
        /// </summary>
        public VALRARIXTimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            Width = 60;
            BackColor = Color.White;
            ShowUpDown = true;

            // The handler is bound to the picker's own KeyDown, so it only sees keys pressed while
            // this picker has focus.
            KeyDown += new KeyEventHandler(VALRARIXTimePicker_KeyDown);
        }

        /// <summary>
        /// SendKeys queues the Tab to the active window, which moves focus on, and SuppressKeyPress
        /// keeps the Return itself from reaching the control.
        /// </summary>
        void VALRARIXTimePicker_KeyDown(object sender, KeyEventArgs e)
        {
            // if KeyPress Return, send Tab
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Reading formats Value with CustomFormat so callers get the displayed string. Writing
        /// parses with Convert.ToDateTime, which throws FormatException for text it cannot read,
        /// and the parsed date and time replace Value.
        /// </summary>
        public override string Text
        {
            get
            {
                return Value.ToString(CustomFormat);
            }
            set
            {
                Value = Convert.ToDateTime(value);
            }
        }
    }

    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = false)]
    public class VALRARIXDateTimePicker : DateTimePicker
    {
        
        // mandatory
        public Boolean Mandatory { get; set; }
        // label
        public string Label { get; set; }
        // readonly
        public Boolean ReadOnly { get; set; }

        /// <summary>
        /// Unlike the time picker, this one keeps the calendar drop-down, and Short format shows
        /// only the date part.
        /// </summary>
        public VALRARIXDateTimePicker()
        {
            Format = DateTimePickerFormat.Short;
            Width = 80;
            BackColor = Color.White;
            
            KeyDown += new KeyEventHandler(VALRARIXDateTimePicker_KeyDown);
        }

        void VALRARIXDateTimePicker_KeyDown(object sender, KeyEventArgs e)
        {
            // if KeyPress Return, send Tab
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// The getter calls Value.ToString() with no format, so the string carries the time of day
        /// in the current culture's general format even though the control shows only the date.
        /// </summary>
        public override string Text
        {
            get
            {
                return Value.ToString();
            }
            set
            {
                Value = Convert.ToDateTime(value);
            }
        }
    }

    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = false)]
    public class VALRARIXComboBox : ComboBox
    {
        /// <summary>
        /// Handlers receive the sender passed to the KeyDown handler, which is this combo box when
        /// the key arrives on its own KeyDown.
        /// </summary>
        public delegate void selectenter(object sender);
        public event selectenter SelectByEnter;

        /// <summary>
        /// Back color applied on GotFocus, and on LostFocus white replaces it, both subject to
        /// CheckMandColor's pink rule.
        /// </summary>
        private Color _selectedbackcolor = Color.LightYellow;
        
        public Color SelectedBackColor
        {
            get
            {
                return _selectedbackcolor ;
            }
            set
            {
                _selectedbackcolor = value;
            }
        }

        // mandatory
        public Boolean Mandatory { get; set; }
        // label
        public string Label { get; set; }
        // readonly
        public Boolean ReadOnly { get; set; }
        // DataType
        public FieldDataType DataType { get; set; }
        /// <summary>
        /// Suggest with the ListItems source pops up matching entries from Items while the user
        /// types.
        /// </summary>
        public VALRARIXComboBox()
        {
            AutoCompleteMode = AutoCompleteMode.Suggest;
            AutoCompleteSource = AutoCompleteSource.ListItems;
            BackColor = Color.White;

            KeyDown += new KeyEventHandler(VALRARIXComboBox_KeyDown);
            // Both focus events go through CheckMandColor, which keeps a LightPink box from being
            // recolored while it is still blank.
            GotFocus += new EventHandler(VALRARIXCustComboBox_GotFocus);
            LostFocus += new EventHandler(VALRARIXCustComboBox_LostFocus);
        }

        void VALRARIXCustComboBox_LostFocus(object sender, EventArgs e)
        {
            CheckMandColor(Color.White);
        }

        void VALRARIXCustComboBox_GotFocus(object sender, EventArgs e)
        {
            CheckMandColor(_selectedbackcolor);
        }

        /// <summary>
        /// On Return, SelectByEnter is raised before the Tab is queued, so subscribers run while
        /// this box still has focus. Unlike the pickers, the Return key press is not suppressed
        /// here.
        /// </summary>
        public void VALRARIXComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // if KeyPress Return, send Tab
            if (e.KeyCode == Keys.Return)
            {
                if (SelectByEnter != null)
                    SelectByEnter(sender);

                SendKeys.Send("{TAB}");
            }
            else
            if (ReadOnly == true &&
                e.KeyCode != Keys.Left &&
                e.KeyCode != Keys.Right &
                e.KeyCode != Keys.Up &&
                e.KeyCode != Keys.Down &&
                e.KeyCode != Keys.F4 &&
                e.KeyCode != Keys.Tab)
            {
                // In ReadOnly mode, any key other than the arrows, F4 and Tab is swallowed, so
                // typing cannot change the text while the list can still be opened and stepped
                // through.
                e.SuppressKeyPress = true;
            }

        }

        //validation method
        private void CheckMandColor(Color _color)
        {
            // LightPink works as a marker. A pink box takes the new color only when its trimmed
            // text is non-empty, otherwise the method returns and the pink stays. Example: a pink
            // box holding "  " stays pink on focus, while one holding "A" turns SelectedBackColor.
            // Color equality also compares whether the color is a named one, so a pink built from
            // the same ARGB numbers does not match.
            if (this.BackColor == Color.LightPink)
            {
                Boolean selected = true;
                if (this.Text.Trim() == "") selected = false;

                if (selected == true)
                {
                    this.BackColor = _color;
                    // Foreground is reset to black together with every background change, so text
                    // stays readable on the new color.
                    this.ForeColor = Color.Black;
                }
                else
                {
                    return;
                }
            }
            else
            {
                this.BackColor = _color;
                this.ForeColor = Color.Black;
            }
        }

    }

    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = false)]
    public class VALRARIXTextBox : TextBox
    {
        private Graphics textgraphics;

        public Boolean Mandatory { get; set; }
        // label
        public string Label { get; set; }

        private Color _selectedbackcolor = Color.LightYellow;
        public Color SelectedBackColor
        {
            get
            {
                return _selectedbackcolor;
            }
            set
            {
                _selectedbackcolor = value;
            }
        }
             
        /// <summary>
        /// Numeric format used to render Currency text. A null value is reported as "" by
        /// FormatString, so callers only test against "".
        /// </summary>
        private string formatstring;
        /// <summary>
        /// Every character of FormatString other than '#', '.', '0' and ',', stripped from Text
        /// before numbers are parsed.
        /// </summary>
        private string cursymbol;
        /// <summary>
        /// True between GotFocus and LostFocus. While it is true, the Text setter stores values as
        /// given instead of reformatting Currency.
        /// </summary>
        private bool bedit;
        public string FormatString
        {
          get
            {
                if (formatstring == null)
                  return "";
                return formatstring;
            }
          set
            {
              formatstring = value;
              // cursymbol is rebuilt only for a non-empty format, and a null or empty format
              // leaves the previous cursymbol in place. Example: "$#,##0.00" gives cursymbol "$",
              // and "#,##0.00 kr" gives " kr" with its leading space.
              if (formatstring != null &&  formatstring != "")
              {
                  cursymbol = "";
                  for (int i = 0; i < formatstring.Length; ++i)
                  {
                      if (formatstring[i] != '#' && formatstring[i] != '.' && formatstring[i] != '0' && formatstring[i] != ',')
                      {
                          cursymbol = cursymbol + formatstring[i];
                      }
                  }
              }
            }
        }

        // data type
        public FieldDataType DataType { get; set; } 
        
        /// <summary>
        /// TryParse leaves 0 for text that is not a plain integer in range, and no symbol is
        /// stripped. Example: "12" gives 12, while "$12", "1,000" and "40000" all give 0.
        /// </summary>
        public short ShortValue
        {
            get
            {
                short value = 0;
                short.TryParse(Text, out value);
                return value;
            }
        }
        /// <summary>
        /// Used by OnValidating and by CheckMandColor for Number and Percent boxes, where 0 is also
        /// what blank or unreadable text produces.
        /// </summary>
        public int IntegerValue
        {
            get
            {
                int value = 0;
                int.TryParse(Text, out value);
                return value;
            }

        }
        /// <summary>
        /// cursymbol is removed only when a format is set, then the text is parsed in the current
        /// culture. double.TryParse's default style accepts grouping separators, so with cursymbol
        /// "$" under a comma-grouping culture, "$1,234.50" gives 1234.5. Unreadable text gives 0.
        /// </summary>
        public double DoubleValue
        {
            get
            {
                double value = 0;
                string value_str = Text;

                if (FormatString != "" && cursymbol != null && value_str != "" && cursymbol != "")
                {
                    value_str = value_str.Replace(cursymbol, "");
                }
                double.TryParse(value_str, out value);
                return value;
            }
        }
        /// <summary>
        /// Same stripping and fallback to 0 as DoubleValue, but parsed as a float, so large or very
        /// precise amounts lose digits.
        /// </summary>
        public float SingleValue
        {
            get
            {
                float value = 0;

                string value_str = this.Text;
                if (FormatString != "" && cursymbol != null && value_str != "" && cursymbol != "")
                {
                    value_str = value_str.Replace(cursymbol, "");
                }
                float.TryParse(value_str, out value);
                return value;
            }
           
        }
        /// <summary>
        /// Only the currency characters are removed, and grouping and decimal separators stay.
        /// Example: "$1,234.50" gives "1,234.50".
        /// </summary>
        public string StringValue
        {
            get
            {
                string value_str = Text;
                if (FormatString != "" && cursymbol != null && value_str != "" && cursymbol != "")
                   {
                       value_str = value_str.Replace(cursymbol, "");
                   }
                return value_str;
                
            }

        }
        /// <summary>
        /// The focus handlers switch bedit and convert Currency text between its edit and display
        /// forms, and KeyDown filters keys by DataType.
        /// </summary>
        public VALRARIXTextBox()
        {
            KeyDown += new KeyEventHandler(NTextBox_KeyDown);
            GotFocus += new EventHandler(NTextBox_GotFocus);
            LostFocus += new EventHandler(NTextBox_LostFocus);
            TextChanged += new EventHandler(NTextBox_TextChanged);

            BackColor = Color.White;
        }

        void NTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// bedit is cleared first, so the Text assignment below passes through the overriding
        /// setter, which strips, parses and formats the value once more. Example with format
        /// "$#,##0.00": "1234.5" becomes "$1,234.50", and unreadable text becomes "$0.00". Currency
        /// boxes without a format keep their text.
        /// </summary>
        private void NTextBox_LostFocus(object sender, EventArgs e)
        {
            bedit = false;
            if (DataType == FieldDataType.Currency)
            {
                double value = 0;
                if (FormatString != "")
                {
                    string textval = this.Text;
                    // The two branches differ only in stripping cursymbol, which is skipped when
                    // the format holds nothing but pattern characters.
                    if (cursymbol != null && cursymbol != "")
                        {
                        textval = textval.Replace(cursymbol, "");
                        double.TryParse(textval, out value);
                        this.Text = value.ToString(formatstring);
                    }
                    else
                    {
                        double.TryParse(textval, out value);
                        this.Text = value.ToString(formatstring);
                    }
                    
                } 
            }

            // Coloring runs after reformatting, so the emptiness test sees the final value.
            CheckMandColor(Color.White);
                
        }
        /// <summary>
        /// bedit is set before assigning Text, so the plain edit form is stored as is.
        /// "##########.##" drops symbol and grouping and rounds to two decimals: 1234.5 shows as
        /// "1234.5", and 0 shows as an empty string because '#' writes no digit for zero.
        /// </summary>
        private void NTextBox_GotFocus(object sender, EventArgs e)
        {
            bedit = true;
            if (DataType == FieldDataType.Currency && FormatString != "")
            {
                this.Text = this.DoubleValue.ToString("##########.##");
            }
            CheckMandColor(_selectedbackcolor);
        }

        /// <summary>
        /// In each branch, a key is suppressed only when it matches none of the listed allowances.
        /// KeyData includes modifiers, so any key with Shift or Control held passes, which keeps
        /// shortcuts such as Ctrl+V working. Text, Date and the other types are not filtered at
        /// all.
        /// </summary>
        private void NTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (DataType == FieldDataType.Currency || DataType == FieldDataType.Percent )
            {
                if ((
                         
                         ((int)e.KeyData < (int)Keys.D0 || (int)e.KeyData > (int)Keys.D9)
                         && ((int)e.KeyData < (int)Keys.NumPad0 || (int)e.KeyData > (int)Keys.NumPad9)
                         && e.KeyValue != 188
                         && e.KeyValue != 190
                         && e.Shift == false
                         && e.KeyData != Keys.Back
                         && e.KeyData != Keys.Delete
                         && e.KeyData != Keys.Left
                         && e.KeyData != Keys.Right
                         && e.KeyData != Keys.Decimal
                         && e.Control == false
                         && e.KeyData != Keys.V))
                {
                    // Besides digits and editing keys, Currency and Percent also allow two extra
                    // key values and the numeric pad Decimal key.
                    e.SuppressKeyPress = true;
                }
            }
            else if (DataType == FieldDataType.NegCurrency)
            {
                // Same list as Currency with OemMinus added, so a sign can be typed on the main
                // keyboard.
                if ((

                         ((int)e.KeyData < (int)Keys.D0 || (int)e.KeyData > (int)Keys.D9)
                         && ((int)e.KeyData < (int)Keys.NumPad0 || (int)e.KeyData > (int)Keys.NumPad9)
                         && e.KeyValue != 188
                         && e.KeyValue != 190
                         && e.Shift == false
                         && e.KeyData != Keys.Back
                         && e.KeyData != Keys.Delete
                         && e.KeyData != Keys.Left
                         && e.KeyData != Keys.Right
                         && e.KeyData != Keys.OemMinus
                         && e.KeyData != Keys.Decimal
                         && e.Control == false
                         && e.KeyData != Keys.V))
                {
                    e.SuppressKeyPress = true;
                }
            }
            else if (DataType == FieldDataType.Number)
            {
                // No separator keys are allowed here, so only whole numbers can be typed.
                if (
                         ((int)e.KeyData < (int)Keys.D0 || (int)e.KeyData > (int)Keys.D9)
                         && ((int)e.KeyData < (int)Keys.NumPad0 || (int)e.KeyData > (int)Keys.NumPad9)
                         && e.Shift == false
                         && e.KeyData != Keys.Back
                         && e.KeyData != Keys.Delete
                         && e.KeyData != Keys.Left
                         && e.KeyData != Keys.Right
                         && e.Control == false
                         && e.KeyData != Keys.V)
                {
                    e.SuppressKeyPress = true;
                }
            }
            else if (DataType == FieldDataType.Double)
            {
                // Only one extra key value and the numeric pad Decimal key are allowed beyond
                // digits, with no minus key.
                if (
                         ((int)e.KeyData < (int)Keys.D0 || (int)e.KeyData > (int)Keys.D9)
                         && ((int)e.KeyData < (int)Keys.NumPad0 || (int)e.KeyData > (int)Keys.NumPad9)
                         && e.KeyValue != 190
                         && e.Shift == false
                         && e.KeyData != Keys.Back
                         && e.KeyData != Keys.Delete
                         && e.KeyData != Keys.Left
                         && e.KeyData != Keys.Right
                         && e.KeyData != Keys.Decimal
                         && e.Control == false
                         && e.KeyData != Keys.V)
                {
                    e.SuppressKeyPress = true; //suppress any key except for number
                }
            }
        }
        /// <summary>
        /// base runs first, so Validating subscribers see the value before it is cleared. A Percent
        /// entry longer than three characters or above 100 is blanked and focus is kept by
        /// cancelling. Example: "150" fails on value, "12.5" fails on length even though
        /// IntegerValue reads it as 0, and "99" passes.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);

            if (DataType == FieldDataType.Percent)
            {
                if (this.Text.Length > 3 || this.IntegerValue > 100)
                {
                    this.Text = "";
                    e.Cancel = true;

                }
            }
            
        }

        /// <summary>
        /// Only the setter is overridden, and reading Text returns the base text. Outside editing,
        /// a Currency value assigned here is stripped, parsed and rendered with FormatString, so
        /// assigning "1234.5" with format "$#,##0.00" shows "$1,234.50". During editing, or without
        /// a format, the text is stored unchanged.
        /// </summary>
        public override string Text
        {
            set
            {
                if (DataType == FieldDataType.Currency && bedit == false)
                {
                    double number = 0;
                    if (FormatString != "")
                    {
                        string textval = value;
                        if (cursymbol != null && cursymbol != "")
                        {
                            textval = textval.Replace(cursymbol, "");
                            double.TryParse(textval, out number);
                            base.Text = number.ToString(formatstring);
                        }
                        else
                        {
                            double.TryParse(textval, out number);
                            base.Text = number.ToString(formatstring);
                        }
                    }
                    else
                    {
                        base.Text = value;
                    }
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        //validation method
        private void CheckMandColor(Color _color)
        {
            // What counts as filled depends on DataType. Numeric types treat 0 as empty, so a pink
            // Number box holding "0" stays pink. Text uses trimmed text. Date, NegCurrency and any
            // other type always count as filled.
            if (this.BackColor == Color.LightPink)
            {
                Boolean selected = true;
                if (DataType == FieldDataType.Currency || DataType == FieldDataType.Double)
                {
                    if (DoubleValue == 0) selected = false;
                }
                else if (DataType == FieldDataType.Number || DataType == FieldDataType.Percent)
                {
                    if (IntegerValue == 0) selected = false;
                }
                else if (DataType == FieldDataType.Text)
                {
                    if (this.Text.Trim() == "") selected = false;
                }

                if (selected == true)
                {
                    this.BackColor = _color;
                    this.ForeColor = Color.Black;
                }
                else
                {
                    return;
                }
            }
            else
            {
                this.BackColor = _color;
                this.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Lifts the pink marker regardless of content, unlike CheckMandColor. It always sets white
        /// rather than SelectedBackColor.
        /// </summary>
        public void ResetColor()
        {
            if (this.BackColor == Color.LightPink)
            {
                this.BackColor = Color.White;
                this.ForeColor = Color.Black;
            }
        }
    }

    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = false)]
    public class TALRIDEXView : ListView
    {
        /// <summary>
        /// Holds the components created by InitializeComponent and is disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent creates the container before the styles are set. DoubleBuffer with
        /// AllPaintingInWmPaint draws through an off-screen buffer in the paint message, and
        /// ResizeRedraw repaints the whole control on every resize.
        /// </summary>
        public TALRIDEXView()
            : base()
        {
            InitializeComponent();
            // Activate double buffering
            this.SetStyle(ControlStyles.ResizeRedraw | 
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer, true);

            // Enable the OnNotifyMessage event so we get a chance to filter out 
            // Windows messages before they get to the form's WndProc
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        /// <summary>
        /// Adding the control to the supplied container lets that container dispose it, so
        /// container must not be null. This overload sets none of the buffering or notify styles.
        /// </summary>
        public TALRIDEXView(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Called only because the parameterless constructor enables EnableNotifyMessage. Controls
        /// built with the container overload never reach this method.
        /// </summary>
        protected override void OnNotifyMessage(Message m)
        {
            //Filter out the WM_ERASEBKGND message
            if(m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            // Do nothing because all painting now occurs in the OnPaint method.
        }
        protected override void OnPaint(PaintEventArgs pea)
        {
            base.OnPaint(pea);
        }

        /// <summary>
        /// Components are released only on an explicit Dispose (disposing true), while base.Dispose
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    /// <summary>
    /// A combo box whose native drop-down is replaced. Left clicks, F4 and the Down key raise
    /// CustomDropDown instead, leaving the presentation of choices to the subscriber. DefaultEvent
    /// makes a designer double-click create a CustomDropDown handler.
    /// </summary>
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = false)]
    [DefaultProperty("Text")]
    [DefaultEvent("CustomDropDown")]
    public class VALRARIXCustComboBox : ComboBox
    {
        #region --- Delegates ---
        public delegate void CustomDropDownHandler(object sender);
        /// <summary>
        /// Unlike the other combo box's delegate of the same name, this one passes no sender.
        /// </summary>
        public delegate void selectenter();
        public event selectenter SelectByEnter;
        #endregion
        #region --- events ---

        #region --- Private variables ---
        public Boolean Mandatory { get; set; }
        public string Label { get; set; }
        private Color _selectedbackcolor = Color.LightYellow;
        #endregion
        #endregion

        public Color SelectedBackColor
        {
            get
            {
                return _selectedbackcolor;
            }
            set
            {
                _selectedbackcolor = value;
            }
        }

        /// <summary>
        /// Its own empty CustomDropDown handler is attached here, so the event is never null on
        /// instances from this constructor. The null checks before raising it therefore always
        /// pass, and CheckMandColor always follows.
        /// </summary>
        public VALRARIXCustComboBox()
        {
            AutoCompleteMode = AutoCompleteMode.Suggest;
            AutoCompleteSource = AutoCompleteSource.ListItems;
            BackColor = Color.White;

            GotFocus += new EventHandler(VALRARIXCustComboBox_GotFocus);
            LostFocus += new EventHandler(VALRARIXCustComboBox_LostFocus);
            CustomDropDown += new CustomDropDownHandler(VALRARIXCustComboBox_CustomDropDown);
        }

        private void VALRARIXCustComboBox_CustomDropDown(object sender)
        {
        }

        void VALRARIXCustComboBox_LostFocus(object sender, EventArgs e)
        {
            CheckMandColor(Color.White);
        }

        void VALRARIXCustComboBox_GotFocus(object sender, EventArgs e)
        {
            CheckMandColor(_selectedbackcolor);
        }

        // DataType
        public FieldDataType DataType { get; set; }
        public Boolean ReadOnly { get; set; } 
        /// <summary>
        /// This auto-property hides ComboBox.MaxLength, so the native text limit is never set.
        /// OnKeyDown is the only place it is enforced, and 0 means no limit.
        /// </summary>
        public Int32 MaxLength { get; set; } 

        /// <summary>
        /// Win32 message numbers matched in WndProc.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_KEYDOWN = 0x0100;
        private const int VK_F4 = 0x73;

        public event CustomDropDownHandler CustomDropDown;

        /// <summary>
        /// F4 and Return are consumed here and return without calling base, so KeyDown subscribers
        /// never see them. The Down key never arrives, because ProcessCmdKey consumes it first.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                if (CustomDropDown != null)
                {
                    CustomDropDown(this);
                    // The color is checked after the subscriber runs, so text it put into the box
                    // can lift the pink. The box turns white, not SelectedBackColor, even though
                    // it still has focus.
                    CheckMandColor(Color.White);
                }

                e.SuppressKeyPress = true;
                return;
            }
            else
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.SuppressKeyPress = true;
                return;
            }
            else
                if (ReadOnly == true)
            {
                // In ReadOnly mode only the arrow keys pass, so the selection can move but the
                // text cannot be typed over.
                if (e.KeyCode != Keys.Left &&
                    e.KeyCode != Keys.Right &
                    e.KeyCode != Keys.Up &&
                    e.KeyCode != Keys.Down)
                {
                    e.SuppressKeyPress = true;
                }
            }
            else if (this.Text.Length == MaxLength &&
                     MaxLength != 0 &&
                     e.KeyCode != Keys.Left &&
                    e.KeyCode != Keys.Right &
                    e.KeyCode != Keys.Up &&
                    e.KeyCode != Keys.Down
                     && e.KeyCode != Keys.Delete
                         && e.KeyCode != Keys.Back)
            {

                // Once the text is exactly MaxLength long, further keys are swallowed but
                // navigation, Delete and Back still work. Example: with MaxLength 5 and text
                // "ABCDE", 'F' is suppressed but Back goes through.
                e.SuppressKeyPress = true;

            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (SelectByEnter != null)
                    SelectByEnter();
            }

            // Reached for every key not returned above, including suppressed ones, so the base
            // KeyDown event still fires for them.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Left button down and double-click messages are consumed without calling base, so
        /// clicking never opens the native list and the subscriber is raised instead.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK)
            {
                if (CustomDropDown != null)
                {
                    CustomDropDown(this);
                    CheckMandColor(Color.White);
                    
                }
                return;
            }
            base.WndProc(ref m);
        }
        //validation method
        private void CheckMandColor(Color _color)
        {
            // Same pink rule as the first combo box: only non-blank trimmed text lets a pink box
            // change color.
            if (this.BackColor == Color.LightPink)
            {
                Boolean selected = true;
                     if (this.Text.Trim() == "") selected = false;
                
                if (selected == true)
                {
                    this.BackColor = _color;
                    this.ForeColor = Color.Black;
                }
                else
                {
                    return;
                }
            }
            else
            {
                this.BackColor = _color;
                this.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// This runs before KeyDown. Tab raises SelectByEnter and then falls through to base, so
        /// focus still moves. Down raises CustomDropDown and returns true, so it never steps
        /// through Items, while Up keeps its normal behavior.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (SelectByEnter != null)
                    SelectByEnter();
            }

            if (keyData == Keys.Down)
            {
                if (CustomDropDown != null)
                {
                    CustomDropDown(this);
                    CheckMandColor(Color.White);
                }
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
            
        /// <summary>
        /// Clears the pink marker to white without looking at the text.
        /// </summary>
        public void ResetColor()
        {
            if (this.BackColor == Color.LightPink)
            {
                this.BackColor = Color.White;
                this.ForeColor = Color.Black;
            }
        }
    }

    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = false)]
    public class VALRARIXLabel : Label
    {
        /// <summary>
        /// Starting from an empty Text means every numeric getter returns 0 until text is assigned.
        /// </summary>
        public VALRARIXLabel()
        {
            Text = "";
        }

        /// <summary>
        /// The getters parse Text as is in the current culture, with no symbol stripping, and
        /// return 0 when parsing fails.
        /// </summary>
        public short ShortValue
        {
            get
            {
                short value = 0;
                short.TryParse(this.Text, out value);
                return value;
            }
        }
        public int IntegerValue
        {
            get
            {
                int value = 0;
                int.TryParse(Text, out value);
                return value;
            }

        }
        public double DoubleValue
        {
            get
            {
                double value = 0;
                double.TryParse(Text, out value);
                return value;
            }
        }
        public float SingleValue
        {
            get
            {
                float value = 0;
                float.TryParse(Text, out value);
                return value;
            }

        }
    }

    /// <summary>
    /// Values 0 to 6 are the distinct kinds, and the text box and combo boxes compare DataType
    /// against them.
    /// </summary>
    public enum FieldDataType
    {
        Text = 0,
        Number = 1,
        Currency = 2,
        Date = 3,
        Double = 4,
        Percent = 5,
        NegCurrency = 6,
        // The spellings the program's forms use for the same types.
        String = Text, STRING = Text, @string = Text, text = Text, Str = Text, StringType = Text, emString = Text,
        /// <summary>
        /// Each alias carries the value of the member it names, so FieldDataType.VarChar ==
        /// FieldDataType.Text, and Enum.Parse accepts any of these spellings. Converting a shared
        /// value back with ToString may yield any one of its names, not necessarily the one
        /// assigned.
        /// </summary>
        Char = Text, Character = Text, CharData = Text, char50 = Text, FtCHAR = Text, VarChar = Text, CText = Text,
        AlphaNumeric = Text, Alpanumeric = Text, DT_TEXT = Text, FD_STRING = Text, VALRARIXString = Text, General = Text, t = Text,
        /// <summary>
        /// These map to Number (1), so a text box given one gets the digits-only key filter and the
        /// rule that 0 counts as empty.
        /// </summary>
        Numeric = Number, numeric = Number, Numerical = Number, CNumber = Number, n = Number,
        Integer = Number, INTEGER = Number, emInt32 = Number, VALRARIXInt = Number,
        /// <summary>
        /// These map to Double (4): one extra key value and the numeric pad Decimal key are
        /// allowed, and DoubleValue decides emptiness.
        /// </summary>
        Decimal = Double, DT_DOUBLE = Double, SINGLE_DECIMAL = Double, NUMERIC1 = Double, Rate = Double,
        /// <summary>
        /// These map to Currency (2), so a text box gets the focus-driven formatting with
        /// FormatString and the Currency key filter.
        /// </summary>
        Amount = Currency, Money = Currency, emCurrency = Currency,
        /// <summary>
        /// These map to Date (3), which the text box neither filters nor tests in CheckMandColor,
        /// so a pink box of these types turns its focus color whatever it holds.
        /// </summary>
        DateTime = Date, Time = Date,
    }
}

/*
 * Shows the process data of one slave as a small tile: a large colored dot and an address label
 * for the slave's state, plus either four input and four output dots or four analog bars with
 * number labels, chosen by IoType. Callers push state through the properties or the
 * SetInputStateColor and SetOutputStateColor helpers, and each setter stores the color in a field
 * or array and then swaps the matching dot image from the resources. Analog values are clamped to
 * the limits set by MinAnalogValue and MaxAnalogValue, which keep the stored limits and the ranges
 * of all four bars in step. Clicks, double clicks, mouse clicks and mouse entry on the wired child
 * controls are raised again as the control's own events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AsiExtensionCtrl
{
    public partial class SlaveProcessDataControl2 : UserControl
    {
        /// <summary>
        /// Layout is built first, then IoType NOTYPE shrinks the tile to its compact 48 by 18 form
        /// with both I/O panels hidden. Each color array has four entries, which start as GRAY, the
        /// first enum value. The per-channel properties index into these arrays, so the arrays must
        /// exist before any of those setters runs.
        /// </summary>
        public SlaveProcessDataControl2()
        {
            InitializeComponent();
            IoType = IO_Type.NOTYPE;
            InputStateColor = new StateColors[4];
            OutputStateColor = new StateColors[4];

        }

        /// <summary>
        /// Colors only panel_Main, which is docked to fill the control and so covers its own
        /// background; the BackColor property routes through here.
        /// </summary>
        private void SetBackColor(Color BackColor)
        {
            panel_Main.BackColor = BackColor;
        }

        /// <summary>
        /// Maps the slave state to the large dot image; a value outside the four named colors
        /// matches no case and leaves the image unchanged.
        /// </summary>
        private void ShowStateColor()
        {
            switch (this.SlaveStateColor)
            {
                case StateColors.GRAY:
                    pictureBox_SlaveState.Image = Properties.Resources.gray_big;
                    break;
                case StateColors.GREEN:
                    pictureBox_SlaveState.Image = Properties.Resources.green_big;
                    break;
                case StateColors.RED:
                    pictureBox_SlaveState.Image = Properties.Resources.red_big;
                    break;
                case StateColors.YELLOW:
                    pictureBox_SlaveState.Image = Properties.Resources.yellow_big;
                    break;
            }
        }

        /// <summary>
        /// Shows the address in bold for every state except GRAY, so an inactive slave reads plain.
        /// The new Font is built from the current one with only the style swapped, so family and
        /// size are kept.
        /// </summary>
        private void SetSlaveAddrText()
        {
            Font oldFont = label_SlaveAddress.Font;
            switch (SlaveStateColor)
            {
                case StateColors.GRAY:
                    label_SlaveAddress.Font = new Font(label_SlaveAddress.Font, FontStyle.Regular);
                    break;
                default:
                    label_SlaveAddress.Font = new Font(label_SlaveAddress.Font, FontStyle.Bold);
                    break;
            }
            // The replaced font belongs to this label alone, so it is released here.
            oldFont.Dispose();

        }

        /// <summary>
        /// Small-dot counterpart of ShowStateColor for a single channel picture; the box passed in
        /// is only used to set its Image.
        /// </summary>
        private void ShowStateColorEx(StateColors SColor, ref PictureBox PB)
        {
            switch (SColor)
            {
                case StateColors.GRAY:
                    PB.Image = Properties.Resources.gray_small;
                    break;
                case StateColors.GREEN:
                    PB.Image = Properties.Resources.green_small;
                    break;
                case StateColors.RED:
                    PB.Image = Properties.Resources.red_small;
                    break;
                case StateColors.YELLOW:
                    PB.Image = Properties.Resources.yellow_small;
                    break;
            }
        }


        #region Properties


        // Override the BackColor setter in the derived class
        public override Color BackColor
        {
            get
            {
                return panel_Main.BackColor;
            }
            set
            {
                this.SetBackColor(value);
            }
        }

        /// <summary>
        /// Before the first set the field is GRAY, while the designer shows the yellow image in a
        /// regular font. Setting the property, even to GRAY, brings the image and font in line with
        /// the field.
        /// </summary>
        public StateColors SlaveState
        {
            get
            {
                return this.SlaveStateColor;
            }
            set
            {
                this.SlaveStateColor = value;
                this.ShowStateColor();
                this.SetSlaveAddrText();
            }
        }

        public string SlaveAddrText
        {
            get
            {
                return label_SlaveAddress.Text;
            }
            set
            {
                label_SlaveAddress.Text = value;
            }
        }

        /// <summary>
        /// Index 0 belongs to pictureBox_Input1, drawn rightmost under the label 0, and Input4 sits
        /// leftmost under 3, so the row reads bit 3 to bit 0 from left to right. The Output
        /// properties use the same order on the lower row.
        /// </summary>
        public StateColors Input1State
        {
            get
            {
                return InputStateColor[0];
            }
            set
            {
                InputStateColor[0] = value;
                ShowStateColorEx(InputStateColor[0], ref pictureBox_Input1);
            }
        }

        public StateColors Input2State
        {
            get
            {
                return InputStateColor[1];
            }
            set
            {
                InputStateColor[1] = value;
                ShowStateColorEx(InputStateColor[1], ref pictureBox_Input2);
            }
        }

        public StateColors Input3State
        {
            get
            {
                return InputStateColor[2];
            }
            set
            {
                InputStateColor[2] = value;
                ShowStateColorEx(InputStateColor[2], ref pictureBox_Input3);
            }
        }

        public StateColors Input4State
        {
            get
            {
                return InputStateColor[3];
            }
            set
            {
                InputStateColor[3] = value;
                ShowStateColorEx(InputStateColor[3], ref pictureBox_Input4);
            }
        }
    
        //Ausgabe
        public StateColors Output1State
        {
            get
            {
                return OutputStateColor[0];
            }
            set
            {
                OutputStateColor[0] = value;
                ShowStateColorEx(OutputStateColor[0], ref pictureBox_Output1);
            }
        }

        public StateColors Output2State
        {
            get
            {
                return OutputStateColor[1];
            }
            set
            {
                OutputStateColor[1] = value;
                ShowStateColorEx(OutputStateColor[1], ref pictureBox_Output2);
            }
        }

        public StateColors Output3State
        {
            get
            {
                return OutputStateColor[2];
            }
            set
            {
                OutputStateColor[2] = value;
                ShowStateColorEx(OutputStateColor[2], ref pictureBox_Output3);
            }
        }

        public StateColors Output4State
        {
            get
            {
                return OutputStateColor[3];
            }
            set
            {
                OutputStateColor[3] = value;
                ShowStateColorEx(OutputStateColor[3], ref pictureBox_Output4);
            }
        }

        /// <summary>
        /// The label shows the raw value, but the bar gets it clamped to the stored limits, so the
        /// bar value cannot step outside the bar's range. With a positive minimum the bar starts at
        /// that minimum and takes the value as it is. Otherwise the bar starts at 0 and the value
        /// is shifted up by minus the minimum. For limits -100..100, a value of 150 reads 150 while
        /// the bar shows 200 of 200, and -40 becomes 60. While both limits are still 0, every value
        /// clamps to 0.
        /// </summary>
        public int AnalogValue1
        {
            get
            {
                // Reads back what the label shows through ExtensionPP.ParseString, so the raw
                // value is returned rather than the clamped bar position.
                return ExtensionPP.ParseString(label_Analog1.Text);
            }
            set
            {
                label_Analog1.Text = value.ToString();

                int BarValue = value;

                if (BarValue > _AnalogMaximum)
                    BarValue = _AnalogMaximum;
                else if (BarValue < _AnalogMinimum)
                    BarValue = _AnalogMinimum;

                if (_AnalogMinimum > 0)
                    progressBar_Analog1.Value = BarValue;
                else
                    progressBar_Analog1.Value = BarValue - _AnalogMinimum;


            }
        }

        /// <summary>
        /// Same clamp and shift as AnalogValue1, applied to the second bar and label.
        /// </summary>
        public int AnalogValue2
        {
            get
            {
                return ExtensionPP.ParseString(label_Analog2.Text);
            }
            set
            {
                label_Analog2.Text = value.ToString();

                int BarValue = value;

                if (BarValue > _AnalogMaximum)
                    BarValue = _AnalogMaximum;
                else if (BarValue < _AnalogMinimum)
                    BarValue = _AnalogMinimum;

                if (_AnalogMinimum > 0)
                    progressBar_Analog2.Value = BarValue;
                else
                    progressBar_Analog2.Value = BarValue - _AnalogMinimum;
            }
        }

        /// <summary>
        /// Same clamp and shift as AnalogValue1, applied to the third bar and label.
        /// </summary>
        public int AnalogValue3
        {
            get
            {
                return ExtensionPP.ParseString(label_Analog3.Text);
            }
            set
            {
                label_Analog3.Text = value.ToString();

                int BarValue = value;

                if (BarValue > _AnalogMaximum)
                    BarValue = _AnalogMaximum;
                else if (BarValue < _AnalogMinimum)
                    BarValue = _AnalogMinimum;

                if (_AnalogMinimum > 0)
                    progressBar_Analog3.Value = BarValue;
                else
                    progressBar_Analog3.Value = BarValue - _AnalogMinimum;
            }
        }

        /// <summary>
        /// Same clamp and shift as AnalogValue1, applied to the fourth bar and label.
        /// </summary>
        public int AnalogValue4
        {
            get
            {
                return ExtensionPP.ParseString(label_Analog4.Text);
            }
            set
            {
                label_Analog4.Text = value.ToString();

                int BarValue = value;

                if (BarValue > _AnalogMaximum)
                    BarValue = _AnalogMaximum;
                else if (BarValue < _AnalogMinimum)
                    BarValue = _AnalogMinimum;

                if (_AnalogMinimum > 0)
                    progressBar_Analog4.Value = BarValue;
                else
                    progressBar_Analog4.Value = BarValue - _AnalogMinimum;
            }
        }

        public int MaxAnalogValue
        {
            get
            {
                // Returns the bar maximum, not the stored one: with a minimum of zero or below it
                // is the span, so limits -100..100 read 200.
                return progressBar_Analog1.Maximum;
            }
            set
            {
                // A maximum not above the current minimum is ignored, but the bars are still
                // rebuilt from the stored limits. A bar runs from a positive minimum to the
                // maximum, else from 0 over the span, as the AnalogValue setters place the value.
                if (value > _AnalogMinimum)
                    _AnalogMaximum = value;

                //Auch nachfolgende Bars anpassen:
                progressBar_Analog1.Maximum = (_AnalogMinimum > 0) ? _AnalogMaximum : _AnalogMaximum - _AnalogMinimum;
                // The other three bars copy bar 1, so all four share one scale.
                progressBar_Analog2.Maximum = progressBar_Analog1.Maximum;
                progressBar_Analog3.Maximum = progressBar_Analog1.Maximum;
                progressBar_Analog4.Maximum = progressBar_Analog1.Maximum;
            }
        }

        /// <summary>
        /// Accepts a minimum only when it lies below the stored maximum, so the order of calls
        /// matters from the zero start. Setting maximum 100 and then minimum 10 gives 10..100, but
        /// setting minimum 10 first is dropped. The getter reads bar 1's minimum, which is 0 for
        /// any stored minimum of zero or below, so limits -100..100 read 0 here.
        /// </summary>
        public int MinAnalogValue
        {
            get
            {
                return progressBar_Analog1.Minimum;
            }
            set
            {
                if (_AnalogMaximum > value)
                    _AnalogMinimum = value;

                //-- Negativwert der progressBar besorgt Fehler:
                if (_AnalogMinimum > 0)
                    progressBar_Analog1.Minimum = _AnalogMinimum;
                else
                    progressBar_Analog1.Minimum = 0;
                  

                progressBar_Analog2.Minimum = progressBar_Analog1.Minimum;
                progressBar_Analog3.Minimum = progressBar_Analog1.Minimum;
                progressBar_Analog4.Minimum = progressBar_Analog1.Minimum;
                // The bars' maximum depends on the minimum too, so it is rebuilt as well.
                MaxAnalogValue = _AnalogMaximum;
            }
        }

        /// <summary>
        /// DIGITAL and both analog types each show one of the two panels, which overlap at the same
        /// spot below the address, and size the tile 88 by 62. Any other value, NOTYPE included,
        /// hides both panels, shrinks the tile to 48 by 18, and moves the dot and the address up
        /// and left to fit.
        /// </summary>
        public IO_Type IoType
        {
            get
            {
                return  _ioType;
            }
            set
            {
                _ioType = value;
                switch (_ioType)
                {
                    case IO_Type.DIGITAL:
                        this.Size = new Size(88, 62);
                        pictureBox_SlaveState.Location = new Point(3, 3);
                        label_SlaveAddress.Location = new Point(18, 4);
                        panel_Digital.Visible = true;
                        panel_Analog.Visible = false;
                        
                        break;
                    case IO_Type.ANALOG_IN:
                    case IO_Type.ANALOG_OUT:
                        this.Size = new Size(88, 62);
                        pictureBox_SlaveState.Location = new Point(3, 3);
                        label_SlaveAddress.Location = new Point(18, 4);
                        panel_Digital.Visible = false;
                        panel_Analog.Visible = true;
                        break;
                    default:
                        this.panel_Digital.Visible = false;
                        this.panel_Analog.Visible = false;
                        this.Size = new Size(48, 18);
                        pictureBox_SlaveState.Location = new Point(2, 1);
                        label_SlaveAddress.Location = new Point(17, 2);
                        break;

                }
                    
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// A set input is drawn YELLOW and a clear one GRAY. An Index outside 0 to 3 matches no
        /// case and changes nothing. Index 0 goes to Input1State, the rightmost dot.
        /// </summary>
        public void SetInputStateColor(int Index, bool State)
        {
            StateColors NewState = StateColors.GRAY;

            if (State)
                NewState = StateColors.YELLOW;

            switch (Index)
            {
                case 0:
                    this.Input1State = NewState;
                    break;
                case 1:
                    this.Input2State = NewState;
                    break;
                case 2:
                    this.Input3State = NewState;
                    break;
                case 3:
                    this.Input4State = NewState;
                    break;

            }
        }

        /// <summary>
        /// Outputs use RED for a set bit instead of yellow, with the same GRAY default and the same
        /// silent skip of indexes outside 0 to 3.
        /// </summary>
        public void SetOutputStateColor(int Index, bool State)
        {
            StateColors NewState = StateColors.GRAY;

            if (State)
                NewState = StateColors.RED;

            switch (Index)
            {
                case 0:
                    this.Output1State = NewState;
                    break;
                case 1:
                    this.Output2State = NewState;
                    break;
                case 2:
                    this.Output3State = NewState;
                    break;
                case 3:
                    this.Output4State = NewState;
                    break;

            }
        }

        /// <summary>
        /// The text is attached only to the main panel, the address label and the state dot, so
        /// hovering over the I/O dots or the analog bars shows no tip.
        /// </summary>
        public void SetToolTip(string ToolTipText)
        {
            toolTip1.SetToolTip(this.panel_Main, ToolTipText);
            toolTip1.SetToolTip(this.label_SlaveAddress, ToolTipText);
            toolTip1.SetToolTip(this.pictureBox_SlaveState, ToolTipText);
        }

        #endregion
        #region Events

        //Dient der Weitergabe von Click-Events
        private void SlaveAddress_Click(object sender, EventArgs e)
        {
            // Raising through OnClick fires the control's own Click, so handlers attached to the
            // tile also receive clicks on the main panel, the address label and the state dot.
            this.OnClick(e);
        }

        private void panel_Main_MouseClick(object sender, MouseEventArgs e)
        {
            // Passes the child's MouseEventArgs on unchanged, so its coordinates are relative to
            // the clicked child, not to the tile.
            this.OnMouseClick(e);
        }

        private void panel_Main_MouseEnter(object sender, EventArgs e)
        {
            // Wired to the main panel, the state dot, the address label and every child of the
            // digital panel, but to none of the analog bars or labels.
            this.OnMouseEnter(e);
        }

        private void panel_Main_DoubleClick(object sender, EventArgs e)
        {
            // Double clicks are forwarded only from the main panel, the state dot and the address
            // label.
            this.OnDoubleClick(e);
        }

        #endregion
    }
}

/*
 * Lets the user edit an acyclic item's type, index, input size and output size, writing each edit
 * straight into parentItemForm.AcyclicItem. Each text box's TextChanged handler parses the text
 * with parentItemForm.mainForm.TryStrParse, using the target field's own type. On success it
 * stores the byte and clears the error marks; otherwise it colours the box, shows an error icon
 * and clears that field's OK flag. Every handler dereferences parentItemForm, so it must be
 * assigned before any event fires, including a TextChanged raised by setting Text in code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace IoConfigurationUtil
{
    public partial class AcyclicPBitemUC : UserControl
    {
        /// <summary>
        /// Background colours that mark a text box as failed or accepted; the text box handlers
        /// switch between them.
        /// </summary>
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        /// <summary>
        /// Owning item form: holds the AcyclicItem being edited, the mainForm that does the
        /// parsing, and the label that shows hover hints.
        /// </summary>
        internal PBitemForm parentItemForm;
        /// <summary>
        /// Each flag records whether the latest text in its box parsed successfully; the three
        /// TextChanged handlers set them.
        /// </summary>
        internal Boolean indexOK;
        internal Boolean inputSizeOK;
        internal Boolean outputSizeOK;

        #region ErrorProvider declarations
        /// <summary>
        /// One ErrorProvider per text box, so clearing one field's error leaves the other fields'
        /// icons in place.
        /// </summary>
        ErrorProvider IndexEP;
        ErrorProvider InputSizeEP;
        ErrorProvider OutputSizeEP;
        #endregion

        public AcyclicPBitemUC()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the designer-created combo box and
            // text boxes.
            InitControls();
            InitErrorProviders();
        }

        private void InitControls()
        {
            // The order here sets the stored acyclicType: index 0 is Read/Write and index 1 is
            // Parameter.
            AcyclicTypeCB.Items.AddRange(new string[] { "Read/Write", "Parameter" });
        }

        private void InitErrorProviders()
        {
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            // Created in the designer's components container, so the designer Dispose method
            // disposes them along with the control.
            IndexEP = new ErrorProvider(components);
            IndexEP.SetIconAlignment(IndexTB, iconAlignment);
            IndexEP.BlinkStyle = blinkStyle;

            InputSizeEP = new ErrorProvider(components);
            InputSizeEP.SetIconAlignment(InputSizeTB, iconAlignment);
            InputSizeEP.BlinkStyle = blinkStyle;

            OutputSizeEP = new ErrorProvider(components);
            OutputSizeEP.SetIconAlignment(OutputSizeTB, iconAlignment);
            OutputSizeEP.BlinkStyle = blinkStyle;
        }

        private void IndexTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult result;
            string error = "Invalid index";
            object value;
            // The out argument writes the parsed format straight into indexDF; as an out parameter
            // it is overwritten even when the parse fails.
            result = parentItemForm.mainForm.TryStrParse(IndexTB.Text, parentItemForm.AcyclicItem.index.GetType(), out parentItemForm.AcyclicItem.indexDF, out value);

            // Each failing case only picks a message and breaks to the shared failure code after
            // the switch; a result not listed keeps the default message. Only Success returns
            // early.
            switch (result)
            {
                case ParseResult.EmptyString:
                    error = "An index must be specified";
                    break;
                case ParseResult.Fail:
                    error = "Invalid index - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    error = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    error = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    error = "A complete index must be specified";
                    break;
                case ParseResult.NullArg:
                    error = "Invalid index";
                    break;
                case ParseResult.OutOfRange:
                    // The bounds come from Byte, so the message reads "between 0 and 255".
                    error = "Index must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxing to byte requires TryStrParse to return a boxed byte, which matches
                    // the index field's type passed above.
                    parentItemForm.AcyclicItem.index = (byte)value;
                    IndexTB.BackColor = TBokColor;
                    IndexEP.Clear();
                    indexOK = true;
                    return;
            }
            // On failure AcyclicItem.index is left at its last successfully parsed value; only the
            // colour, the error icon and the flag change.
            IndexTB.BackColor = TBerrorColor;
            IndexEP.SetError(IndexTB, error);
            indexOK = false;
        }

        private void InputSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult result;
            string error = "Invalid input size";
            // Empty text is rejected here, before TryStrParse is called, so an empty box never
            // overwrites inputSizeDF.
            if (InputSizeTB.Text == string.Empty)
            {
                InputSizeTB.BackColor = TBerrorColor;
                InputSizeEP.SetError(InputSizeTB, "An input size must be specified");
                inputSizeOK = false;
                return;
            }
            object value = parentItemForm.AcyclicItem.inputSize;
            // As with the index, the target type comes from inputSize itself, and the parsed
            // format goes into inputSizeDF.
            result = parentItemForm.mainForm.TryStrParse(InputSizeTB.Text, parentItemForm.AcyclicItem.inputSize.GetType(), out parentItemForm.AcyclicItem.inputSizeDF, out value);

            switch (result)
            {
                case ParseResult.EmptyString:
                    error = "An input size must be specified";
                    break;
                case ParseResult.Fail:
                    error = "Invalid input size - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    error = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    error = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    error = "A complete input size must be specified";
                    break;
                case ParseResult.NullArg:
                    error = "Invalid input size";
                    break;
                case ParseResult.OutOfRange:
                    error = "Input size must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // The byte is stored only on Success; on any failure inputSize keeps its
                    // previous value.
                    parentItemForm.AcyclicItem.inputSize = (byte)value;
                    InputSizeTB.BackColor = TBokColor;
                    InputSizeEP.Clear();
                    inputSizeOK = true;
                    return;
            }
            InputSizeTB.BackColor = TBerrorColor;
            InputSizeEP.SetError(InputSizeTB, error);
            inputSizeOK = false;
        }

        private void OutputSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult result;
            string error = "Invalid output size";
            // Empty text is rejected before parsing, so outputSizeDF is left as it was.
            if (OutputSizeTB.Text == string.Empty)
            {
                OutputSizeTB.BackColor = TBerrorColor;
                OutputSizeEP.SetError(OutputSizeTB, "An output size must be specified");
                outputSizeOK = false;
                return;
            }
            object value = parentItemForm.AcyclicItem.outputSize;
            // TryStrParse receives outputSize's own type and writes the parsed format into
            // outputSizeDF.
            result = parentItemForm.mainForm.TryStrParse(OutputSizeTB.Text, parentItemForm.AcyclicItem.outputSize.GetType(), out parentItemForm.AcyclicItem.outputSizeDF, out value);

            switch (result)
            {
                case ParseResult.EmptyString:
                    error = "An output size must be specified";
                    break;
                case ParseResult.Fail:
                    error = "Invalid output size - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    error = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    error = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    error = "A complete output size must be specified";
                    break;
                case ParseResult.NullArg:
                    error = "Invalid input size";
                    break;
                case ParseResult.OutOfRange:
                    error = "Output size must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // outputSize changes only here; a failed parse leaves the last accepted size
                    // in place.
                    parentItemForm.AcyclicItem.outputSize = (byte)value;
                    OutputSizeTB.BackColor = TBokColor;
                    OutputSizeEP.Clear();
                    outputSizeOK = true;
                    return;
            }
            OutputSizeTB.BackColor = TBerrorColor;
            OutputSizeEP.SetError(OutputSizeTB, error);
            outputSizeOK = false;
        }

        private void AcyclicTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected position is stored directly as the type code, so it follows the
            // AddRange order in InitControls. A SelectedIndex of -1 would become 255 under the
            // default unchecked conversion.
            parentItemForm.AcyclicItem.acyclicType = (byte)(AcyclicTypeCB.SelectedIndex);
        }

        #region MouseHover event handlers

        private void IndexTB_MouseEnter(object sender, EventArgs e)
        {
            // Each MouseEnter handler puts a hint into the parent's ErrorTipLabel, and the
            // matching MouseLeave handler empties it again.
            parentItemForm.ErrorTipLabel.Text = "The index used by the controller to address the data";
        }

        private void IndexTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void InputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "The number of bytes available for the controller to read at this index";
        }

        private void InputSizeTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void OutputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "The number of bytes available for the controller to write at this index";
        }

        private void OutputSizeTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void AcyclicTypeCB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "The type of acyclic data - Parameter (module parameter data) or Read/Write (data directed to the given index)";
        }

        private void AcyclicTypeCB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}

/*
 * Lets the user edit four numeric fields of the cyclic item held by a parent PNitemForm: module
 * ID, submodule ID, input size and output size. Each text box's TextChanged handler parses its
 * text with the main form's TryStrParse. On success it writes the value into
 * parentItemForm.CyclicItem; on failure it colours the box and shows an error icon with a message.
 * Four flags record whether each box currently holds a valid value. parentItemForm must be
 * assigned before any box's text changes or the mouse enters a box, because every handler
 * dereferences it without a check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace IoConfigurationUtil
{
    public partial class CyclicPNitemUC : UserControl
    {
        /// <summary>
        /// Owner of the edited item and of the hint label; every event handler below reads it
        /// unguarded.
        /// </summary>
        internal PNitemForm parentItemForm;
        /// <summary>
        /// Each flag is false until its box first parses successfully and changes only in that
        /// box's TextChanged handler, so a box whose text never changes leaves its flag false.
        /// </summary>
        internal bool moduleIDok, submoduleIDok, inputSizeOK, outputSizeOK;
        /// <summary>
        /// One provider per box, because ErrorProvider.Clear removes every error on that provider;
        /// a shared one would let a valid box erase the icons of invalid boxes.
        /// </summary>
        private ErrorProvider ModuleIdEP, SubmoduleIdEP, InputSizeEP, OutputSizeEP;
        Color TBerrorColor = Color.Tomato, TBokColor = Color.White;

        /// <summary>
        /// InitializeComponent must run first, since InitErrorProviders passes the text boxes it
        /// creates to SetIconAlignment.
        /// </summary>
        public CyclicPNitemUC()
        {
            InitializeComponent();
            InitErrorProviders();
        }

        /// <summary>
        /// Places each provider's icon at the middle right of its own box and turns blinking off,
        /// so errors show as a steady icon next to the field.
        /// </summary>
        private void InitErrorProviders()
        {
            ErrorBlinkStyle blinkType = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment errorPosition = ErrorIconAlignment.MiddleRight;


            ModuleIdEP = new ErrorProvider();
            ModuleIdEP.SetIconAlignment(ModuleIdTB, errorPosition);
            ModuleIdEP.BlinkStyle = blinkType;

            SubmoduleIdEP = new ErrorProvider();
            SubmoduleIdEP.SetIconAlignment(SubmoduleIdTB, errorPosition);
            SubmoduleIdEP.BlinkStyle = blinkType;

            InputSizeEP = new ErrorProvider();
            InputSizeEP.SetIconAlignment(InputSizeTB, errorPosition);
            InputSizeEP.BlinkStyle = blinkType;

            OutputSizeEP = new ErrorProvider();
            OutputSizeEP.SetIconAlignment(OutputSizeTB, errorPosition);
            OutputSizeEP.BlinkStyle = blinkType;

        }

        /// <summary>
        /// Validates the module ID text on every keystroke. The stored moduleID changes only on
        /// Success, so after a bad edit the item keeps its last valid value while moduleIDok
        /// reports false.
        /// </summary>
        private void ModuleIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult parse;
            string errMessage = "Invalid Module ID";

            // Empty text is handled before parsing, so the stored value and its format field are
            // left untouched.
            if (ModuleIdTB.Text == string.Empty)
            {
                ModuleIdTB.BackColor = TBerrorColor;
                ModuleIdEP.SetError(ModuleIdTB, "A Module ID must be specified");
                moduleIDok = false;
                return;
            }

            // TryStrParse must assign this out argument, so this starting value is never read.
            object parsedResult = parentItemForm.CyclicItem.moduleID;

            // The target type comes from the field's current runtime type. moduleIdDF is an out
            // argument, so it is overwritten on every non-empty edit, including edits that fail to
            // parse.
            parse = parentItemForm.mainForm.TryStrParse(ModuleIdTB.Text, parentItemForm.CyclicItem.moduleID.GetType(), out parentItemForm.CyclicItem.moduleIdDF, out parsedResult);

            switch (parse)
            {
                case ParseResult.EmptyString:
                    errMessage = "A Module ID must be specified";
                    break;
                case ParseResult.Fail:
                    errMessage = "Invalid Module ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errMessage = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errMessage = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errMessage = "A complete Module ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errMessage = "Invalid Module ID";
                    break;
                // With uint limits the message reads "between 0 and 4294967295".
                case ParseResult.OutOfRange:
                    errMessage = "Module ID must be between " + uint.MinValue.ToString() + " and " + uint.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxing needs parsedResult to be a boxed uint exactly; any other boxed type
                    // would throw InvalidCastException here.
                    parentItemForm.CyclicItem.moduleID = (uint)parsedResult;
                    ModuleIdTB.BackColor = TBokColor;
                    ModuleIdEP.Clear();
                    moduleIDok = true;
                    return;
            }

            // Every result other than Success ends here, with the message chosen above or the
            // default set at the top of the method.
            ModuleIdTB.BackColor = TBerrorColor;
            ModuleIdEP.SetError(ModuleIdTB, errMessage);
            moduleIDok = false;
        }

        /// <summary>
        /// Same flow as the module ID handler, applied to submoduleID and submoduleIdDF.
        /// </summary>
        private void SubmoduleIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult parse;
            string errMessage = "Invalid Submodule ID";

            if (SubmoduleIdTB.Text == string.Empty)
            {
                SubmoduleIdTB.BackColor = TBerrorColor;
                SubmoduleIdEP.SetError(SubmoduleIdTB, "A Submodule ID must be specified");
                submoduleIDok = false;
                return;
            }

            // The out argument below replaces this value before it is used.
            object parsedResult = parentItemForm.CyclicItem.moduleID;

            parse = parentItemForm.mainForm.TryStrParse(SubmoduleIdTB.Text, parentItemForm.CyclicItem.submoduleID.GetType(), out parentItemForm.CyclicItem.submoduleIdDF, out parsedResult);

            switch (parse)
            {
                case ParseResult.EmptyString:
                    errMessage = "A Submodule ID must be specified";
                    break;
                case ParseResult.Fail:
                    errMessage = "Invalid Submodule ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errMessage = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errMessage = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errMessage = "A complete Submodule ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errMessage = "Invalid Submodule ID";
                    break;
                case ParseResult.OutOfRange:
                    errMessage = "Submodule ID must be between " + uint.MinValue.ToString() + " and " + uint.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxed as uint, matching the type taken from submoduleID.GetType() in the
                    // parse call.
                    parentItemForm.CyclicItem.submoduleID = (uint)parsedResult;
                    SubmoduleIdTB.BackColor = TBokColor;
                    SubmoduleIdEP.Clear();
                    submoduleIDok = true;
                    return;
            }

            SubmoduleIdTB.BackColor = TBerrorColor;
            SubmoduleIdEP.SetError(SubmoduleIdTB, errMessage);
            submoduleIDok = false;
        }

        /// <summary>
        /// Same flow for the input size, whose field is a ushort, so the range check is narrower
        /// than for the IDs.
        /// </summary>
        private void InputSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult parse;
            string errMessage = "Invalid input size";

            if (InputSizeTB.Text == string.Empty)
            {
                InputSizeTB.BackColor = TBerrorColor;
                InputSizeEP.SetError(InputSizeTB, "An input size must be specified");
                inputSizeOK = false;
                return;
            }

            object parsedResult = parentItemForm.CyclicItem.inputSize;

            parse = parentItemForm.mainForm.TryStrParse(InputSizeTB.Text, parentItemForm.CyclicItem.inputSize.GetType(), out parentItemForm.CyclicItem.inputSizeDF, out parsedResult);

            switch (parse)
            {
                case ParseResult.EmptyString:
                    errMessage = "An input size must be specified";
                    break;
                case ParseResult.Fail:
                    errMessage = "Invalid input size - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errMessage = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errMessage = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errMessage = "A complete input size must be specified";
                    break;
                case ParseResult.NullArg:
                    errMessage = "Invalid input size";
                    break;
                // With ushort limits the message reads "between 0 and 65535"; for example, text
                // parsing to 70000 lands here.
                case ParseResult.OutOfRange:
                    errMessage = "Input size must be between " + ushort.MinValue.ToString() + " and " + ushort.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // The cast needs a boxed ushort, which follows from passing
                    // inputSize.GetType() as the target type.
                    parentItemForm.CyclicItem.inputSize = (ushort)parsedResult;
                    InputSizeTB.BackColor = TBokColor;
                    InputSizeEP.Clear();
                    inputSizeOK = true;
                    return;
            }

            // The box stays coloured and flagged until a later edit parses successfully.
            InputSizeTB.BackColor = TBerrorColor;
            InputSizeEP.SetError(InputSizeTB, errMessage);
            inputSizeOK = false;
        }

        /// <summary>
        /// Same flow for the output size, also a ushort field, storing its format in outputSizeDF.
        /// </summary>
        private void OutputSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult parse;
            string errMessage = "Invalid output size";

            if (OutputSizeTB.Text == string.Empty)
            {
                OutputSizeTB.BackColor = TBerrorColor;
                OutputSizeEP.SetError(OutputSizeTB, "An output size must be specified");
                outputSizeOK = false;
                return;
            }

            object parsedResult = parentItemForm.CyclicItem.outputSize;

            parse = parentItemForm.mainForm.TryStrParse(OutputSizeTB.Text, parentItemForm.CyclicItem.outputSize.GetType(), out parentItemForm.CyclicItem.outputSizeDF, out parsedResult);

            switch (parse)
            {
                case ParseResult.EmptyString:
                    errMessage = "An output size must be specified";
                    break;
                case ParseResult.Fail:
                    errMessage = "Invalid output size - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errMessage = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errMessage = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errMessage = "A complete output size must be specified";
                    break;
                case ParseResult.NullArg:
                    errMessage = "Invalid input size";
                    break;
                case ParseResult.OutOfRange:
                    errMessage = "Output size must be between " + ushort.MinValue.ToString() + " and " + ushort.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Only this branch updates outputSize; every other result leaves the last
                    // valid value in place.
                    parentItemForm.CyclicItem.outputSize = (ushort)parsedResult;
                    OutputSizeTB.BackColor = TBokColor;
                    OutputSizeEP.Clear();
                    outputSizeOK = true;
                    return;
            }

            // Marks the box invalid so that outputSizeOK reads false until a later edit succeeds.
            OutputSizeTB.BackColor = TBerrorColor;
            OutputSizeEP.SetError(OutputSizeTB, errMessage);
            outputSizeOK = false;
        }

        /// <summary>
        /// Shows a hint in the parent's label while the pointer is over the box; the matching
        /// MouseLeave handler clears it.
        /// </summary>
        private void ModuleIdTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Profinet module ID associated with this item";
        }

        /// <summary>
        /// Sets the label to empty text rather than restoring earlier text, so any message shown
        /// before the pointer entered is lost.
        /// </summary>
        private void ModuleIdTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// Hint for the submodule ID box, shown in the same shared label.
        /// </summary>
        private void SubmoduleIdTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Profinet submodule ID associated with this item";
        }

        /// <summary>
        /// Clears the shared label, as the other MouseLeave handlers do.
        /// </summary>
        private void SubmoduleIdTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// Describes the input size as bytes the controller reads at this module and submodule ID
        /// pair.
        /// </summary>
        private void InputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Number of bytes available to be read by the controller at this module ID and submodule ID";
        }

        /// <summary>
        /// Clears the shared label when the pointer leaves the input size box.
        /// </summary>
        private void InputSizeTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// Describes the output size as bytes the controller writes at the same module and
        /// submodule ID pair.
        /// </summary>
        private void OutputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Number of bytes available to be written by the controller at this module ID and submodule ID";
        }

        /// <summary>
        /// Clears the shared label, leaving it empty until the pointer enters another box.
        /// </summary>
        private void OutputSizeTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }
    }
}

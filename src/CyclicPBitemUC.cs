/*
 * Checks the three text boxes of one cyclic item as the user types, and writes each accepted value
 * straight into the parent form's CyclicItem. Each TextChanged handler parses its box. On success
 * it stores the value, restores the white background, clears that box's ErrorProvider and sets its
 * OK flag. On failure it colors the box, shows a message through the provider and clears the flag.
 * Every handler dereferences parentItemForm, so it must be assigned before the boxes' text changes
 * or the mouse enters them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class CyclicPBitemUC : UserControl
    {
        /// <summary>
        /// Owning form: supplies the parser through mainForm, the CyclicItem the handlers write
        /// into, and the ErrorTipLabel used for hints.
        /// </summary>
        internal PBitemForm parentItemForm;
        /// <summary>
        /// Each flag reflects the last parse of its box: true only on a success path, false on
        /// every failure path, and false until its handler first runs.
        /// </summary>
        internal bool inputSizeOK;
        internal bool outputSizeOK;
        internal bool configDataOK;

        /// <summary>
        /// Background colors that mark a text box as rejected or accepted.
        /// </summary>
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        public CyclicPBitemUC()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the providers are created in the components
            // container and bound to text boxes that it creates; Dispose then releases them with
            // that container.
            InitErrorProviders();
        }

        private void InitErrorProviders()
        {
            // One blink style and icon alignment shared by all three providers, so every box shows
            // its error icon the same way.
            ErrorBlinkStyle eStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment eAlignment = ErrorIconAlignment.MiddleRight;

            InputSizeEP = new ErrorProvider(components);
            InputSizeEP.SetIconAlignment(InputSizeTB, eAlignment);
            InputSizeEP.BlinkStyle = eStyle;

            OutputSizeEP = new ErrorProvider(components);
            OutputSizeEP.SetIconAlignment(OutputSizeTB, eAlignment);
            OutputSizeEP.BlinkStyle = eStyle;

            ConfigDataEP = new ErrorProvider(components);
            ConfigDataEP.SetIconAlignment(ConfigDataTB, eAlignment);
            ConfigDataEP.BlinkStyle = eStyle;
        }

        /// <summary>
        /// The parse target type is taken from the runtime type of the current inputSize value, and
        /// the parsed object is cast back to byte on success.
        /// </summary>
        private void InputSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult pr;
            string    sError = "Invalid Input Size";
            object    oTarg;

            // TryParse Text box content and save number of bytes consumed
            pr = parentItemForm.mainForm.TryStrParse(InputSizeTB.Text,
                                                     parentItemForm.CyclicItem.inputSize.GetType(),
                                                     out parentItemForm.CyclicItem.inputSizeDF,
                                                     out oTarg);

			// Each failure case only picks a message and breaks to the shared failure code below;
			// an unlisted result keeps the default message set above.
			switch (pr)
			{
				case ParseResult.EmptyString:
					sError = "An Input Size must be specified";
					break;
				case ParseResult.Fail:
					sError = "Invalid Input Size - parse failed";
					break;
				case ParseResult.InvalidDecimalChar:
					sError = "Invalid decimal character";
					break;
				case ParseResult.InvalidHexChar:
					sError = "Invalid hexadecimal character";
					break;
				case ParseResult.NoHexChars:
					sError = "A complete Input Size must be specified";
					break;
				case ParseResult.NullArg:
					sError = "Invalid Input Size";
					break;
                case ParseResult.OutOfRange:
                    // The message text states the byte range; the range check itself happens
                    // inside TryStrParse.
                    sError = "Input Size must be between " + Byte.MinValue.ToString()
                                       + " and " + Byte.MaxValue.ToString();
                    break;
				case ParseResult.Success:
					// The item is written only here, so after a failed parse it keeps its last
					// accepted size while the box shows the error.
					parentItemForm.CyclicItem.inputSize = (byte)oTarg;
                    InputSizeTB.BackColor = TBokColor;
					InputSizeEP.Clear();
					inputSizeOK = true;
					return;
				default:
					break;
			}

            InputSizeTB.BackColor = TBerrorColor;
            InputSizeEP.SetError(InputSizeTB, sError);
			inputSizeOK = false;
        }


        /// <summary>
        /// Works the same way as the input handler, but for outputSize, its DF field and its own
        /// provider and flag.
        /// </summary>
        private void OutputSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult pr;
            string    sError = "Invalid Output Size";
            object    oTarg;

            // TryParse Text box content and save number of bytes consumed
            pr = parentItemForm.mainForm.TryStrParse(OutputSizeTB.Text,
                                                     parentItemForm.CyclicItem.outputSize.GetType(),
                                                     out parentItemForm.CyclicItem.outputSizeDF,
                                                     out oTarg);

			switch (pr)
			{
				case ParseResult.EmptyString:
					sError = "An Output Size must be specified";
					break;
				case ParseResult.Fail:
					sError = "Invalid Output Size - parse failed";
					break;
				case ParseResult.InvalidDecimalChar:
					sError = "Invalid decimal character";
					break;
				case ParseResult.InvalidHexChar:
					sError = "Invalid hexadecimal character";
					break;
				case ParseResult.NoHexChars:
					sError = "A complete Output Size must be specified";
					break;
				case ParseResult.NullArg:
					sError = "Invalid Output Size";
					break;
                case ParseResult.OutOfRange:
                    sError = "Output Size must be between " + Byte.MinValue.ToString()
                                       + " and " + Byte.MaxValue.ToString();
                    break;
				case ParseResult.Success:
					parentItemForm.CyclicItem.outputSize = (byte)oTarg;
                    OutputSizeTB.BackColor = TBokColor;
					OutputSizeEP.Clear();
					outputSizeOK = true;
					return;
				default:
					break;
			}

            OutputSizeTB.BackColor = TBerrorColor;
            OutputSizeEP.SetError(OutputSizeTB, sError);
			outputSizeOK = false;
        }

        private void ConfigDataTB_TextChanged(object sender, EventArgs e)
        {
            int       i;
            bool      parseFailed = false;
            string    hexString = null;
            string    sError = "Invalid Configuration Data";

            // Spaces are removed before the test, so a box holding only spaces counts as empty.
            if (ConfigDataTB.Text.Replace(" ", "") == string.Empty)
            {
                ConfigDataTB.BackColor = TBerrorColor;
                ConfigDataEP.SetError(ConfigDataTB, "At least one byte of Configuration Data must be specified");
                configDataOK = false;
                return;
            }

            hexString = ConfigDataTB.Text.Replace(" ","").ToUpper(); // strip out spaces and convert to uppercase

            // Example: "0A 1" becomes "0A1", length 3, which is rejected before any byte is
            // parsed.
            if (hexString.Length % 2 != 0)   // always an even number of characters
            {
                ConfigDataTB.BackColor = TBerrorColor;
                ConfigDataEP.SetError(ConfigDataTB, "Hexadecimal characters must come in pairs");
                configDataOK = false;
                return;
            }

            // The limit is 12 bytes, which is 24 hex characters; "01 02" becomes "0102", length 4,
            // which is 2 bytes.
            if (hexString.Length > 2 * 12)
            {
                ConfigDataTB.BackColor = TBerrorColor;
                ConfigDataEP.SetError(ConfigDataTB, "Configuration Data size is limited to " + 12.ToString() + " bytes");
                configDataOK = false;
                return;
            }


            // Bytes are stored into configBytes as they are parsed, so for "0AZZ" index 0 becomes
            // 0x0A before "ZZ" fails; configSize is not updated on that failure.
            for (i = 0; i < (hexString.Length / 2); i++)
            {
                try
                {
                    // The hex number style takes the two digits with no prefix, so "FF" gives 255.
                    parentItemForm.CyclicItem.configBytes[i] = byte.Parse(hexString.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                catch (System.ArgumentNullException)
                {
                    parseFailed = true;
                    sError = "At least one byte of Configuration Data must be specified";
                }
                catch (System.FormatException)
                {
                    parseFailed = true;
                    sError = "Invalid hexadecimal character";
                }

                if (parseFailed)
				{
                    ConfigDataTB.BackColor = TBerrorColor;
                    ConfigDataEP.SetError(ConfigDataTB, sError);
                    configDataOK = false;
					return;
				}
            }

            // Set only after every pair has parsed; "0A1B2C" gives 3. Entries beyond this count
            // are not cleared, so configSize is what bounds the valid data.
            parentItemForm.CyclicItem.configSize = (byte)(hexString.Length / 2);
            ConfigDataTB.BackColor = TBokColor;
            ConfigDataEP.Clear();
            configDataOK = true;
        }

        /// <summary>
        /// The enter handlers put a hint for the hovered box into the parent's shared label, and
        /// the leave handlers blank it.
        /// </summary>
        private void InputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Number of data bytes read on device inputs for this item";
        }

        private void InputSizeTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void OutputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Number of data bytes written to device outputs for this item";
        }

        private void OutputSizeTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void ConfigDataTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Configuration data";
        }

        private void ConfigDataTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }
    }
}

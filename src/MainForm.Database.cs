/*
 * Loads, converts, saves and closes the configuration database, and keeps the window title, status
 * bar and tree views in step with it. Opening goes openFile → askToSaveChanges → file dialog →
 * openDatabase → LoadDatabase, which checks the file's version, converts older files and
 * deserializes the XML; after that, openDatabase runs the EtherCAT template and consistency checks
 * and refreshes the UI. All of these methods share the form's db, dbPath and mode fields, and
 * every path that replaces db first gives the user a chance to save. The rest of the file adds
 * devices through per-protocol editor dialogs, parses decimal or 0x-hex text into a chosen integer
 * type, formats export times, enables EtherNet/IP object extensions from a permissions file, and
 * holds EtherNet/IP lookup, sort and extension helpers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Caption prefix; updateTitleAndStatus appends the open file name, or Untitled when there
        /// is no path.
        /// </summary>
        private const string TITLE = "RapID Platform Configuration Tool";
        /// <summary>
        /// Looked for in the executable's own directory, not the working directory.
        /// </summary>
        private const string PERMISSIONS_FILE_NAME = "EIPobjectExtensions.perm";
        // Export times are seconds since this moment
        private static readonly DateTime X_TIME_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        // EtherCAT objects read from a configuration file wait here until the template check
        private List<ECATitem> importedEcatItems = new List<ECATitem>();
        private List<ECATdevice> importedEcatDevices = new List<ECATdevice>();
        private List<Basket> importedEcatBaskets = new List<Basket>();
        private List<ECATdeviceProfileCongfiguration> importedEcatDeviceConfigs = new List<ECATdeviceProfileCongfiguration>();

        /// <summary>
        /// The same form serves the window and, never shown, the command-line export.
        /// </summary>
        public MainForm()
        {
            // Must run before updateTitleAndStatus, which writes to status strip controls created
            // here.
            InitializeComponent();
            db = new Database();
            // A null path shows "Untitled" in the caption and makes saveFile fall through to
            // saveFileAs.
            dbPath = null;
            Nodes = new List<Node>();
            mode = MainFormMode.Normal;
            AddButAction = AddButtonAction.AddDevice;
            ExportButAction = ExportButtonAction.ExportBinary;
            updateTitleAndStatus();
        }

        #region Database file
        /// <summary>
        /// Reads a database file without touching the open one. An older version is converted in
        /// place first; a later or unreadable file is refused with a message.
        /// </summary>
        public bool LoadDatabase(string path, out Database d)
        {
            // Cleared first so that every failing return leaves the out parameter null.
            d = null;
            string version;
            try
            {
                // If reading the version throws (missing or malformed file), the exception is
                // folded into a null version, and the switch below decides how to report it.
                version = GetDBversion(path);
            }
            catch (Exception)
            {
                version = null;
            }
            switch (CompareDbVerToCurrentVer(version))
            {
                case DatabaseVersionStatus.Current:
                    break;
                case DatabaseVersionStatus.Earlier:
                    // Zero means success; any other code, including the -1 used when conversion
                    // throws, refuses the file.
                    int converted;
                    try
                    {
                        converted = ConvertDatabaseToCurrentVersion(path);
                    }
                    catch (Exception)
                    {
                        converted = -1;
                    }
                    if (converted != 0)
                    {
                        MessageBox.Show("The database file " + path + " (" + version + ") could not be converted to " + TOOL_VERSION + ".", "Database Error");
                        return false;
                    }
                    break;
                case DatabaseVersionStatus.Later:
                    MessageBox.Show("The database file " + path + " was made by a later version of the tool (" + version + ") and cannot be opened.", "Database Error");
                    return false;
                default:
                    MessageBox.Show("The database file " + path + " is not a recognizable database.", "Database Error");
                    return false;
            }
            try
            {
                // The file is read again here after the version switch, so a file converted above
                // is deserialized in its converted form.
                using (StreamReader reader = new StreamReader(path))
                {
                    d = (Database)new XmlSerializer(typeof(Database)).Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                d = null;
                MessageBox.Show("The database file " + path + " could not be read.\n" + ex.Message, "Database Error");
                return false;
            }
            return true;
        }

        private void writeDatabase(string path)
        {
            // The version is stamped before serializing, so a file saved here is classed Current
            // the next time LoadDatabase reads it.
            db.DBversion = TOOL_VERSION;
            // Indented XML with CRLF line ends.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, NewLineChars = "\r\n" };
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                new XmlSerializer(typeof(Database)).Serialize(writer, db);
            }
        }

        /// <summary>
        /// Asks to save unsaved changes, as closing the window does. False means the user cancelled.
        /// </summary>
        private bool askToSaveChanges()
        {
            // Runs the closing handler with an uncancelled synthetic event; the handler sets
            // Cancel when the user backs out, so true means go ahead.
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.None, false);
            MainForm_FormClosing(this, e);
            return !e.Cancel;
        }

        private void openFile()
        {
            // Runs before the dialog, so unsaved changes get their chance before anything can
            // replace db.
            if (!askToSaveChanges())
                return;
            OpenFileDialog DBFileDialog = new OpenFileDialog();
            DBFileDialog.InitialDirectory = "My Documents";
            DBFileDialog.Filter = "Database Files (*.xml)|*.xml|All Files (*.*)|*.*";
            DBFileDialog.FilterIndex = 0;
            DBFileDialog.RestoreDirectory = true;
            DBFileDialog.Title = "Open Database";
            // Cancelling the dialog leaves the open database as it was.
            if (DBFileDialog.ShowDialog() != DialogResult.OK)
                return;
            openDatabase(DBFileDialog.FileName);
        }

        /// <summary>
        /// Loads the file and makes it the open database, then runs the EtherCAT checks on it.
        /// </summary>
        private bool openDatabase(string path)
        {
            Database d;
            // A failed load returns before any form state changes, so the previously open database
            // stays open.
            if (!LoadDatabase(path, out d))
                return false;
            // Export selection mode is ended before the swap so that it does not carry over to the
            // new database.
            if (mode == MainFormMode.ExportSelect)
                StopSelectingObjects();
            db = d;
            dbPath = path;
            // loadPath keeps the loaded path even when dbPath is cleared below.
            loadPath = path;
            // Runs after db is swapped in, so the check works on the new database; d is kept as
            // the reference that tells whether the check replaced it.
            CheckTemplateFileRequirement(ImportFileType.Profile);
            // the template check replaces a database that needs a template it did not get
            if (db != d)
            {
                dbPath = null;
            }
            else if (!CheckDatabaseConsistency())
            {
                // Failing the consistency check falls back to an empty database, not to the
                // previous one.
                MessageBox.Show("The database file " + path + " is not consistent and cannot be opened.", "Database Error");
                db = new Database();
                dbPath = null;
            }
            // These refreshes run on every outcome past loading, so the UI matches whichever
            // database db ended up holding.
            populateEthercatInternalMembers();
            updateDatatypeInfoTable();
            updateTreeViews();
            updateTitleAndStatus();
            // True only when the loaded file stays open; a replaced or inconsistent database
            // returns false even though db has changed.
            return dbPath != null;
        }

        private void saveFile()
        {
            // A database with no file yet is saved through the Save As dialog.
            if (dbPath == null)
            {
                saveFileAs();
                return;
            }
            writeDatabase(dbPath);
            updateTitleAndStatus();
        }

        private void saveFileAs()
        {
            SaveFileDialog DBFileDialog = new SaveFileDialog();
            DBFileDialog.InitialDirectory = "My Documents";
            DBFileDialog.Filter = "Database Files (*.xml)|*.xml|All Files (*.*)|*.*";
            DBFileDialog.FilterIndex = 0;
            DBFileDialog.DefaultExt = "xml";
            DBFileDialog.RestoreDirectory = true;
            DBFileDialog.Title = "Save Database As";
            // Cancelling keeps dbPath unchanged and writes nothing.
            if (DBFileDialog.ShowDialog() != DialogResult.OK)
                return;
            // The path is set before writing, so the caption afterwards shows the new file name.
            dbPath = DBFileDialog.FileName;
            writeDatabase(dbPath);
            updateTitleAndStatus();
        }

        private void closeDatabase()
        {
            // Same save prompt as opening; cancelling keeps the current database.
            if (!askToSaveChanges())
                return;
            if (mode == MainFormMode.ExportSelect)
                StopSelectingObjects();
            // Closing leaves an empty untitled database rather than no database.
            db = new Database();
            dbPath = null;
            updateDatatypeInfoTable();
            updateTreeViews();
            updateTitleAndStatus();
        }

        private void updateTitleAndStatus()
        {
            // For a file saved as plant.xml, the caption becomes "RapID Platform Configuration
            // Tool - plant.xml".
            Text = TITLE + " - " + (dbPath == null ? "Untitled" : Path.GetFileName(dbPath));
            toolStripStatusGuid.Text = db.lifeCycleId.ToString();
            // Zero marks a database never exported; any other value is seconds since the UTC
            // epoch, so 86400 shows as "1970-01-02 00:00:00".
            toolStripStatusExportTag.Text = db.lifeCycleLastBinExport == 0 ? "Not exported" : XTimeToString(db.lifeCycleLastBinExport);
        }

        private void updateTreeViews()
        {
            // Rebuilds the device, item and basket trees of all six protocols, in that order.
            updatePBdeviceTreeView();
            updatePNdeviceTreeView();
            updateEIPdeviceTreeView();
            updateMBdeviceTreeView();
            updateECATdeviceTreeView();
            updatePLINKdeviceTreeView();
            updatePBitemTreeView();
            updatePNitemTreeView();
            updateEIPitemTreeView();
            updateMBitemTreeView();
            updateECATitemTreeView();
            updatePLINKitemTreeView();
            updatePBbasketTreeView();
            updatePNbasketTreeView();
            updateEIPbasketTreeView();
            updateMBbasketTreeView();
            updateECATbasketTreeView();
            updatePLINKbasketTreeView();
        }
        #endregion Database file

        /// <summary>
        /// Device adder method: the protocol's device editor in Add mode, then the list and tree.
        /// </summary>
        private void addDevice(ProtocolType type)
        {
            // Each case opens its editor on a fresh object; any result other than Cancel counts as
            // accepted, the object is appended to its list, and only that protocol's device tree
            // is refreshed. The form is disposed whether or not the user accepted. A ProtocolType
            // with no case does nothing.
            switch (type)
            {
                case ProtocolType.Profibus:
                    PBdeviceForm pbForm = new PBdeviceForm(DialogMode.Add, new PBdevice(), this);
                    if (pbForm.ShowDialog() != DialogResult.Cancel)
                    {
                        this.db.PBdevices.Add(pbForm.dev);
                        updatePBdeviceTreeView();
                    }
                    pbForm.Dispose();
                    break;
                case ProtocolType.Profinet:
                    PNdeviceForm pnForm = new PNdeviceForm(DialogMode.Add, new PNdevice(), this);
                    if (pnForm.ShowDialog() != DialogResult.Cancel)
                    {
                        this.db.PNdevices.Add(pnForm.dev);
                        updatePNdeviceTreeView();
                    }
                    pnForm.Dispose();
                    break;
                case ProtocolType.EtherNetIP:
                    EIPdeviceForm eipForm = new EIPdeviceForm(DialogMode.Add, new EIPdevice(), this);
                    if (eipForm.ShowDialog() != DialogResult.Cancel)
                    {
                        this.db.EIPdevices.Add(eipForm.dev);
                        updateEIPdeviceTreeView();
                    }
                    eipForm.Dispose();
                    break;
                case ProtocolType.ModbusTCP:
                    MBdeviceForm mbForm = new MBdeviceForm(DialogMode.Add, new MBdevice(), this);
                    if (mbForm.ShowDialog() != DialogResult.Cancel)
                    {
                        this.db.MBdevices.Add(mbForm.dev);
                        updateMBdeviceTreeView();
                    }
                    mbForm.Dispose();
                    break;
                case ProtocolType.EtherCAT:
                    // The EtherCAT editor also fills a new profile configuration alongside the
                    // device.
                    ECATdeviceForm ecatForm = new ECATdeviceForm(DialogMode.Add, new ECATdevice(), new ECATdeviceProfileCongfiguration(), this);
                    DialogResult result = ecatForm.ShowDialog();
                    if (result != DialogResult.Cancel)
                    {
                        // the device and its profile configuration share one index
                        this.db.ECATdevices.Add(ecatForm.dev);
                        this.db.ECATdeviceConfig.Add(ecatForm.devProfCfg);
                        updateECATdeviceTreeView();
                        // The position is looked up by deviceID after the tree refresh rather than
                        // assumed to be the last index.
                        int index = findECATdevice(ecatForm.dev.deviceID);
                        // The auto-create offer appears only when the new device is SemiProfile
                        // and is the only SemiProfile device in the database; the count includes
                        // the device just added, so later SemiProfile devices get no prompt.
                        if ((this.db.ECATdevices[index].deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile) &&
                            (this.db.ECATdevices.Count(dev => dev.deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile) == 1))
                        {
                            if (MessageBox.Show("Do you want the tool to automatically create the objects with their respective object indexes ?", "Question", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                createProfileObjectsFromTemplate(index, AddTo.Database);
                                // Objects were added to the database, so the datatype table is
                                // rebuilt.
                                updateDatatypeInfoTable();
                            }
                        }
                        // The item tree is refreshed whether or not objects were created.
                        updateECATitemTreeView();
                    }
                    ecatForm.Dispose();
                    break;
                case ProtocolType.POWERLINK:
                    PLINKdeviceForm plinkForm = new PLINKdeviceForm(DialogMode.Add, new PLINKdevice(), this);
                    if (plinkForm.ShowDialog() != DialogResult.Cancel)
                    {
                        this.db.PLINKdevices.Add(plinkForm.dev);
                        updatePLINKdeviceTreeView();
                    }
                    plinkForm.Dispose();
                    break;
            }
        }

        /// <summary>
        /// Parses decimal text, or hex text with a 0x prefix, into a boxed value of type t and
        /// reports which of the two it was.
        /// </summary>
        public ParseResult TryStrParse(string text, Type t, out DisplayFormat df, out object value)
        {
            // value stays null on every failing return; df switches to Hex as soon as the 0x
            // prefix is seen, even if the hex digits then fail.
            df = DisplayFormat.Decimal;
            value = null;
            // Null is checked before empty, so a null text returns NullArg and not EmptyString.
            if (text == null || t == null)
                return ParseResult.NullArg;
            if (text == string.Empty)
                return ParseResult.EmptyString;

            decimal min, max;
            // Only the eight integer type codes are handled; any other type code returns Fail.
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Byte: min = Byte.MinValue; max = Byte.MaxValue; break;
                case TypeCode.SByte: min = SByte.MinValue; max = SByte.MaxValue; break;
                case TypeCode.UInt16: min = UInt16.MinValue; max = UInt16.MaxValue; break;
                case TypeCode.Int16: min = Int16.MinValue; max = Int16.MaxValue; break;
                case TypeCode.UInt32: min = UInt32.MinValue; max = UInt32.MaxValue; break;
                case TypeCode.Int32: min = Int32.MinValue; max = Int32.MaxValue; break;
                case TypeCode.UInt64: min = UInt64.MinValue; max = UInt64.MaxValue; break;
                case TypeCode.Int64: min = Int64.MinValue; max = Int64.MaxValue; break;
                default: return ParseResult.Fail;
            }

            // A decimal accumulator holds the full UInt64 and Int64 ranges without overflowing.
            decimal number = 0;
            // The prefix check ignores case, so "0X1f" is hex.
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                df = DisplayFormat.Hex;
                string digits = text.Substring(2);
                if (digits.Length == 0)
                    return ParseResult.NoHexChars;
                // Every digit is validated before any value is built, so for Byte "0xFFFFFFG"
                // gives InvalidHexChar, not OutOfRange.
                foreach (char c in digits)
                {
                    if (!Uri.IsHexDigit(c))
                        return ParseResult.InvalidHexChar;
                }
                foreach (char c in digits)
                {
                    // Checking after each digit stops long strings early: for Byte, "0x100" goes
                    // 1, 16, 256 and 256 > 255 returns OutOfRange. Hex has no sign, so for SByte
                    // "0xFF" (255) is also OutOfRange.
                    number = number * 16 + Convert.ToInt32(c.ToString(), 16);
                    if (number > max)
                        return ParseResult.OutOfRange;
                }
            }
            else
            {
                // A minus sign is accepted only for signed types; for an unsigned type "-5" keeps
                // the '-' among the digits and fails as InvalidDecimalChar. A lone "-" leaves no
                // digits and also fails. No plus sign or whitespace is accepted.
                bool negative = text[0] == '-' && min < 0;
                string digits = negative ? text.Substring(1) : text;
                if (digits.Length == 0)
                    return ParseResult.InvalidDecimalChar;
                foreach (char c in digits)
                {
                    if (c < '0' || c > '9')
                        return ParseResult.InvalidDecimalChar;
                }
                foreach (char c in digits)
                {
                    number = number * 10 + (c - '0');
                    // The max + 1 bound lets the magnitude of the most negative value through: for
                    // Int16, "-32768" reaches 32768, is negated and passes the final check, while
                    // "32768" passes here but fails below.
                    if (number > max + 1)
                        return ParseResult.OutOfRange;
                }
                if (negative)
                    number = -number;
            }
            if (number < min || number > max)
                return ParseResult.OutOfRange;
            // The range-checked decimal is converted to t with the invariant culture and returned
            // boxed.
            value = Convert.ChangeType(number, t, CultureInfo.InvariantCulture);
            return ParseResult.Success;
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC, as an export stores them, as UTC date and time text.
        /// </summary>
        public string XTimeToString(UInt32 xTime)
        {
            // A UInt32 covers dates from the epoch up to early 2106; the text is in UTC, not local
            // time.
            return X_TIME_EPOCH.AddSeconds(xTime).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Object extensions are offered only when the permissions file beside the tool holds the
        /// permission number.
        /// </summary>
        private void CheckEIPobjectExtensionsPermissions()
        {
            string path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), PERMISSIONS_FILE_NAME);
            // Starts at no-error; each failure below overwrites it with its own code.
            permissionsFileErrorCode = PERMS_FILE_ERROR_NO_ERROR;
            if (!File.Exists(path))
            {
                permissionsFileErrorCode = PERMS_FILE_ERROR_FILE_DOESNT_EXIST;
            }
            else
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                }
                catch (Exception)
                {
                    // An open failure such as denied access records the stream code, and no read
                    // is attempted.
                    permissionsFileErrorCode = PERMS_FILE_ERROR_FILE_STREAM_EXCEP;
                }
                if (fs != null)
                {
                    try
                    {
                        using (BinaryReader reader = new BinaryReader(fs))
                        {
                            // A file shorter than four bytes is treated as the wrong number
                            // without reading; otherwise the first four bytes are read as a
                            // little-endian UInt32 and any further bytes are ignored.
                            if (fs.Length < sizeof(UInt32) || reader.ReadUInt32() != EIP_OBJECT_EXTENSIONS_PERMISSION_NUMBER)
                                permissionsFileErrorCode = PERMS_FILE_ERROR_WRONG_NUMBER;
                        }
                    }
                    catch (ArgumentException)
                    {
                        permissionsFileErrorCode = PERMS_FILE_ERROR_BIN_READER_ARG_EXCEP;
                    }
                    fs.Close();
                }
            }
            // Object extensions are enabled only when every step above succeeded.
            objectExtensionsEnabled = (permissionsFileErrorCode == PERMS_FILE_ERROR_NO_ERROR);
        }

        #region EtherNet/IP
        public int findEIPdevice(uint targetID)
        {
            // Returns -1 when no device has the ID, and the first match when IDs repeat; the same
            // holds for the item and basket finders below.
            return db.EIPdevices.FindIndex(dev => dev.deviceID == targetID);
        }

        public int findEIPitem(uint targetID)
        {
            return db.EIPitems.FindIndex(item => item.itemID == targetID);
        }

        public int findEIPbasket(uint targetID)
        {
            return db.EIPbaskets.FindIndex(basket => basket.basketID == targetID);
        }

        private bool findEIPdeviceInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            // Holds the index of every basket bound to the device; it is empty, never null, when
            // the method returns false.
            foundInBaskets = new List<int>();
            for (int c = 0; c < db.EIPbaskets.Count; c++)
            {
                if (db.EIPbaskets[c].deviceID == targetID)
                    foundInBaskets.Add(c);
            }
            return foundInBaskets.Count > 0;
        }

        private bool findEIPitemInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            foundInBaskets = new List<int>();
            for (int c = 0; c < db.EIPbaskets.Count; c++)
            {
                // A basket is listed once even if the item appears in it several times.
                if (db.EIPbaskets[c].items.Any(item => item.itemID == targetID))
                    foundInBaskets.Add(c);
            }
            return foundInBaskets.Count > 0;
        }

        /// <summary>
        /// Index-aligned with EIPdevices, like getMBdeviceIDs.
        /// </summary>
        public string[] getEIPdeviceIDs()
        {
            return db.EIPdevices.Select(dev => dev.deviceID.ToString()).ToArray();
        }

        public string[] getEIPitemIDs()
        {
            return db.EIPitems.Select(item => item.itemID.ToString()).ToArray();
        }

        void sortEIPdevices()
        {
            // Sorts ascending by ID. List.Sort is not stable, so entries with equal IDs may change
            // order, and indices taken from the finders before a sort no longer point at the same
            // entries afterwards.
            db.EIPdevices.Sort((dev1, dev2) => dev1.deviceID.CompareTo(dev2.deviceID));
        }

        void sortEIPitems()
        {
            db.EIPitems.Sort((item1, item2) => item1.itemID.CompareTo(item2.itemID));
        }

        void sortEIPbaskets()
        {
            db.EIPbaskets.Sort((basket1, basket2) => basket1.basketID.CompareTo(basket2.basketID));
        }

        public EIPdevice getEIPdeviceRefByID(uint targetID)
        {
            return db.EIPdevices.Find(dev => dev.deviceID == targetID);
        }

        public EipObjectExtension getEipObjExtRefByID(UInt16 extID)
        {
            // Only EipObjectExtension entries are matched; other EIPextensionData kinds are
            // skipped, and the result is null when nothing matches.
            return db.EIPexts.Find(ext => ext is EipObjectExtension && ((EipObjectExtension)ext).extID == extID) as EipObjectExtension;
        }

        public EIPextensionData getEipExtensionDataRefByID(uint extID)
        {
            // The ID is narrowed to 16 bits before the lookup, so 0x10001 finds extension 1.
            return getEipObjExtRefByID((UInt16)extID);
        }

        int findEIPdevExt(UInt16 extID, List<EIPextensionData> extList)
        {
            // Searches whichever list is passed in, not only db.EIPexts, and gives -1 when nothing
            // matches.
            return extList.FindIndex(ext => ext is EipObjectExtension && ((EipObjectExtension)ext).extID == extID);
        }

        void removeEIPobjExtByID(UInt16 extID)
        {
            // Removes only the first matching extension and does nothing when the ID is absent.
            int index = findEIPdevExt(extID, db.EIPexts);
            if (index >= 0)
                db.EIPexts.RemoveAt(index);
        }
        #endregion EtherNet/IP
    }
}

/*
 * Turns the database into a big-endian binary configuration image and reads such images back. For
 * export, GenerateBinaryConfigFile produces the raw image in a temporary file. GenerateLoadFile
 * puts a header in front of it, GenerateElfFile wraps it with an external tool, and
 * GenerateSRECfile passes that ELF file on to a second tool; each stage writes to a fresh
 * temporary path and deletes the file it consumed. For import, a converter first turns a load
 * file, ELF file or raw image into a temporary raw image. ImportBinaryConfigFile then walks the
 * image's directory and sends each object, through the shared reader field br, to a reader chosen
 * by the type and protocol bits of its ID. EtherCAT objects are held in the importedEcat lists and
 * merged into the database only after the template check.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The first byte of a directory record, and of an EtherNet/IP device block.
        /// </summary>
        enum STORAGE_RECORD_TYPE
        {
            /// <summary>
            /// The import rejects the whole directory unless the first byte of every 16-byte record
            /// holds this value.
            /// </summary>
            TYPE_CONFIG_ID_ELEM = 0,
            /// <summary>
            /// importEIPdevice requires an EtherNet/IP device block to start with this byte and
            /// reports an import error otherwise.
            /// </summary>
            TYPE_EIP_DEVICE = 1
        }

        #region Byte order
        // The image is big-endian and BinaryWriter/BinaryReader are little-endian, so every
        // multi-byte field passes through one of these on its way out and on its way back in.
        private static ushort ReverseBytes(ushort value)
        {
            // The shifts run in int, and the cast keeps the low 16 bits. For example, 0x1234 gives
            // 0x123400 | 0x12 = 0x123412, which truncates to 0x3412.
            return (ushort)((value >> 8) | (value << 8));
        }

        /// <summary>
        /// Going through ushort swaps the raw bit pattern, so a negative value is not
        /// sign-extended: -2 (0xFFFE) becomes 0xFEFF, which is -257.
        /// </summary>
        private static short ReverseBytes(short value)
        {
            return (short)ReverseBytes((ushort)value);
        }

        /// <summary>
        /// Each term moves one byte into its mirrored position. For 0x12345678 the four terms are
        /// 0x12, 0x3400, 0x560000 and 0x78000000, which add up to 0x78563412.
        /// </summary>
        private static uint ReverseBytes(uint value)
        {
            return (value >> 24) | ((value >> 8) & 0xFF00) | ((value << 8) & 0xFF0000) | (value << 24);
        }

        /// <summary>
        /// The signed overload used for the 4-byte slave ID length of a Modbus device; it swaps the
        /// bit pattern as the unsigned version does.
        /// </summary>
        private static int ReverseBytes(int value)
        {
            return (int)ReverseBytes((uint)value);
        }
        #endregion

        /// <summary>
        /// Writes a basket's getConfigSize bytes: device ID and item count (2 bytes each), then
        /// per item its ID (2 bytes), location (2), info A (4) and info B (4). The basket's own
        /// ID is in its directory record.
        /// </summary>
        private void WriteBasket(BinaryWriter writer, Basket basket)
        {
            // The device ID and the item count are written in 16 bits each. A basket with 3 items
            // therefore takes 4 + 3 × 12 = 40 bytes, which is exactly the size importBasket
            // demands.
            writer.Write(ReverseBytes((ushort)basket.deviceID));
            writer.Write(ReverseBytes((ushort)basket.items.Count));
            foreach (Basket.BasketCase bc in basket.items)
            {
                writer.Write(ReverseBytes((ushort)bc.itemID));
                // The overload is picked by the field's type. importBasket reads this field back
                // as 2 bytes, and infoA and infoB as 4 bytes each.
                writer.Write(ReverseBytes(bc.itemLocation));
                writer.Write(ReverseBytes(bc.infoA));
                writer.Write(ReverseBytes(bc.infoB));
            }
        }

        /// <summary>
        /// An export of the image stamps the database with its time, in seconds since 1970 UTC as
        /// XTimeToString reads it, and shows it in the status bar.
        /// </summary>
        private void stampBinaryExport()
        {
            // The cast drops the fraction of a second, so 90.7 seconds after the epoch is stored
            // as 90.
            db.lifeCycleLastBinExport = (UInt32)(DateTime.UtcNow - X_TIME_EPOCH).TotalSeconds;
            // Refreshes the window so the new export time is shown at once.
            updateTitleAndStatus();
        }

        #region LOAD, ELF, SREC and batch files
        /// <summary>
        /// The image behind a HEADER_LEN-byte header: the magic number, CONFIG_FILE_VERSION and the
        /// image length (big-endian, 4 bytes each), then zeros.
        /// </summary>
        private string GenerateLoadFile(bool Use_Command_Line, Database myDB)
        {
            // A null from the raw export means the user has already been told of the failure, so
            // the caller only needs to stop.
            string binFile = GenerateBinaryConfigFile(Use_Command_Line, myDB);
            if (binFile == null)
                return null;
            string loadFile = newTempPath();
            try
            {
                byte[] image = File.ReadAllBytes(binFile);
                // The header's fixed fields take 12 bytes, and the rest of HEADER_LEN is filled
                // with zeros. A 1000-byte image therefore gives a file of HEADER_LEN + 1000 bytes
                // with 1000 in the length field, which is the relation
                // ConvertLoadFileToBinaryConfig checks.
                using (BinaryWriter writer = new BinaryWriter(new FileStream(loadFile, FileMode.Create)))
                {
                    // The magic number and version go through ReverseBytes so they land
                    // big-endian, matching the length field that follows.
                    writer.Write(ReverseBytes(FLASH_CONFIG_MAGIC_NUMBER));
                    writer.Write(ReverseBytes(CONFIG_FILE_VERSION));
                    writer.Write(ReverseBytes((uint)image.Length));
                    writer.Write(new byte[HEADER_LEN - 12]);
                    writer.Write(image);
                }
                // The raw image is deleted only after it has been copied into the load file.
                File.Delete(binFile);
            }
            catch (IOException e)
            {
                tellUser(Use_Command_Line, e.Message, "Load File Export Error");
                // File.Delete does not throw when the file is absent, so this works even when the
                // stream was never created.
                File.Delete(loadFile);
                return null;
            }
            return loadFile;
        }

        /// <summary>
        /// The image wrapped in an ELF file by the BINARY_GEN_NAME tool.
        /// </summary>
        private string GenerateElfFile(bool Use_Command_Line, Database myDB)
        {
            // Paths are quoted because temporary folders can contain spaces.
            string binFile = GenerateBinaryConfigFile(Use_Command_Line, myDB);
            if (binFile == null)
                return null;
            string elfFile = newTempPath();
            bool done = runTool(Use_Command_Line, BINARY_GEN_NAME, "\"" + binFile + "\" \"" + elfFile + "\"");
            // The raw image is deleted whether or not the tool succeeded. A failed run also
            // removes any partial ELF output, so no half-written file is handed back.
            File.Delete(binFile);
            if (!done)
            {
                File.Delete(elfFile);
                return null;
            }
            return elfFile;
        }

        /// <summary>
        /// The ELF file turned into S-records by the OBJ_COPY_NAME tool.
        /// </summary>
        private string GenerateSRECfile(bool Use_Command_Line, Database myDB)
        {
            // The S-record file is built from the ELF file rather than from the raw image, so both
            // tools have to be present.
            string elfFile = GenerateElfFile(Use_Command_Line, myDB);
            if (elfFile == null)
                return null;
            string srecFile = newTempPath();
            // "-O srec" selects S-record output from the ELF input.
            bool done = runTool(Use_Command_Line, OBJ_COPY_NAME, "-O srec \"" + elfFile + "\" \"" + srecFile + "\"");
            File.Delete(elfFile);
            if (!done)
            {
                File.Delete(srecFile);
                return null;
            }
            return srecFile;
        }

        /// <summary>
        /// A batch file that hands the ELF file beside it to the JTAG download program named on
        /// its command line.
        /// </summary>
        private string GenerateBatchFileForElf(string elfFileName)
        {
            // %~1 is the first argument with its quotes removed; when it is empty, the script
            // prints usage and exits with code 1. %~dp0 is the batch file's own drive and folder,
            // so the ELF file is found beside the batch file whatever the current directory is. %*
            // passes the loader and its options unchanged, with the ELF path appended last.
            string batFile = newTempPath();
            string[] lines =
            {
                "@echo off",
                "rem Loads the JTAG-able configuration file " + elfFileName + ", which sits beside this batch file.",
                "rem Usage: %~nx0 LOADER [OPTIONS]   runs the JTAG download program LOADER on it.",
                "if \"%~1\"==\"\" (",
                "    echo Usage: %~nx0 LOADER [OPTIONS]",
                "    exit /b 1",
                ")",
                "if not exist \"%~dp0" + elfFileName + "\" (",
                "    echo " + elfFileName + " was not found beside %~nx0",
                "    exit /b 1",
                ")",
                "%* \"%~dp0" + elfFileName + "\""
            };
            try
            {
                // Lines are joined with CRLF, the line ending cmd expects, and a final CRLF ends
                // the last command.
                File.WriteAllText(batFile, string.Join("\r\n", lines) + "\r\n");
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, "Batch File Export Error");
                return null;
            }
            return batFile;
        }

        /// <summary>
        /// Runs one of the toolchain programs that sit beside the tool. False after telling the user
        /// why it failed.
        /// </summary>
        private bool runTool(bool Use_Command_Line, string toolName, string arguments)
        {
            // The tool is looked up only in the application's base folder, never on PATH.
            string toolPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, toolName);
            if (!File.Exists(toolPath))
            {
                tellUser(Use_Command_Line, toolName + " was not found in " + AppDomain.CurrentDomain.BaseDirectory + ".", "Export Error");
                return false;
            }
            ProcessStartInfo info = new ProcessStartInfo(toolPath, arguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            // Only standard error is captured, so that a non-zero exit can be reported together
            // with the tool's own message.
            info.RedirectStandardError = true;
            try
            {
                using (Process tool = Process.Start(info))
                {
                    // Standard error is read to the end before waiting for exit. This prevents a
                    // deadlock when the tool fills the pipe and then blocks while the code waits
                    // on it.
                    string errors = tool.StandardError.ReadToEnd();
                    tool.WaitForExit();
                    // The exit code alone decides failure; text on standard error with exit code 0
                    // is discarded.
                    if (tool.ExitCode != 0)
                    {
                        tellUser(Use_Command_Line, toolName + " failed (exit code " + tool.ExitCode + ").\n" + errors, "Export Error");
                        return false;
                    }
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                tellUser(Use_Command_Line, toolName + " could not be run.\n" + e.Message, "Export Error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A new name in the temporary folder. The file is made by whoever writes it, so it gets
        /// the usual permissions of a file the user saves.
        /// </summary>
        private static string newTempPath()
        {
            // GetRandomFileName only makes up a name and creates no file, so every caller must
            // create the file itself.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        }

        /// <summary>
        /// The command-line run has nobody to close a message box, so it writes to the console.
        /// </summary>
        private static void tellUser(bool Use_Command_Line, string text, string caption)
        {
            // Both branches take the same text and caption, so every error path can call this
            // without knowing how the tool was started.
            if (Use_Command_Line)
                Console.WriteLine(caption + ": " + text);
            else
                MessageBox.Show(text, caption);
        }
        #endregion

        #region Import converters
        /// <summary>
        /// A raw image is imported from a copy, which the caller deletes.
        /// </summary>
        private string CopyBinaryConfigFile(string path)
        {
            // Overwrite is allowed, although a freshly generated random name rarely exists
            // already.
            string binFile = newTempPath();
            try
            {
                File.Copy(path, binFile, true);
            }
            catch (Exception e)
            {
                // Every kind of exception is caught here, so access and path errors are reported
                // as well as I/O errors.
                MessageBox.Show(e.Message, "Import Error");
                File.Delete(binFile);
                return null;
            }
            return binFile;
        }

        /// <summary>
        /// Checks the header GenerateLoadFile writes and returns the image behind it.
        /// </summary>
        private string ConvertLoadFileToBinaryConfig(string path)
        {
            byte[] load;
            try
            {
                load = File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Import Error");
                return null;
            }
            // The length check comes first, and short-circuiting means the three reads below never
            // run past a short file. The magic number is compared with the constant as a
            // little-endian read sees it, so it needs no ReverseBytes. The version and length are
            // big-endian and are swapped. The length field must equal the file size minus
            // HEADER_LEN exactly.
            if (load.Length < HEADER_LEN || BitConverter.ToUInt32(load, 0) != FLASH_CONFIG_MAGIC_NUMBER_LE
                || ReverseBytes(BitConverter.ToUInt32(load, 4)) != CONFIG_FILE_VERSION
                || ReverseBytes(BitConverter.ToUInt32(load, 8)) != load.Length - HEADER_LEN)
            {
                MessageBox.Show(Path.GetFileName(path) + " is not a configuration load file.", "Import Error");
                return null;
            }
            string binFile = newTempPath();
            // The header is stripped, so the rest of the import sees the same raw image that
            // GenerateBinaryConfigFile writes.
            File.WriteAllBytes(binFile, load.Skip(HEADER_LEN).ToArray());
            return binFile;
        }

        /// <summary>
        /// The image taken back out of an ELF file by the OBJ_COPY_NAME tool.
        /// </summary>
        private string ConvertElfFileToBinaryConfig(string path)
        {
            string binFile = newTempPath();
            // "-O binary" extracts the section contents as a raw image. Passing false means any
            // failure is shown in a message box.
            if (!runTool(false, OBJ_COPY_NAME, "-O binary \"" + path + "\" \"" + binFile + "\""))
            {
                File.Delete(binFile);
                return null;
            }
            return binFile;
        }
        #endregion

        #region Import
        /// <summary>
        /// Reads an image written by GenerateBinaryConfigFile into the database. An object whose
        /// ID is already there stays when the winner is Database and is replaced when it is
        /// ConfigFile. False, after a message, when the file cannot be read or is no image.
        /// Objects that cannot be read are listed in one message at the end.
        /// </summary>
        private bool ImportBinaryConfigFile(string path, DuplicateFightWinner w)
        {
            // winner is read later by placeImported, for every object of this import.
            winner = w;
            // The per-kind failure flags, Nodes and the EtherCAT staging lists are shared fields,
            // so each import starts by resetting them.
            itemImportFailed = deviceImportFailed = basketImportFailed = devExtensionImportFailed = false;
            Nodes.Clear();
            importedEcatItems.Clear();
            importedEcatDevices.Clear();
            importedEcatDeviceConfigs.Clear();
            importedEcatBaskets.Clear();
            List<uint> offsets = new List<uint>();
            List<string> failures = new List<string>();

            try
            {
                // The reader is kept in the field br because every import* method reads from it.
                // The finally block clears the field once the stream is closed.
                using (br = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read)))
                {
                    long length = br.BaseStream.Length;
                    // At least 12 bytes are needed for the magic number, CRC and object count.
                    if (length < 12 || br.ReadUInt32() != FLASH_CONFIG_MAGIC_NUMBER_LE)
                    {
                        MessageBox.Show("This is not a configuration file: its magic number is wrong.", "Import Error");
                        return false;
                    }
                    br.ReadUInt32();                                    // CRC, not filled in by the export
                    uint count = ReverseBytes(br.ReadUInt32());
                    // Computed in long, so even a count of 0xFFFFFFFF cannot overflow. For 5
                    // objects the data starts at byte 12 + 80 = 92, and record offsets are
                    // relative to that point.
                    long dataStart = 12 + 16L * count;

                    // The directory: one 16-byte record per object, then the objects in the
                    // same order. An EtherCAT device block is 256 bytes longer than its size.
                    bool directoryOK = dataStart <= length;
                    for (uint i = 0; directoryOK && i < count; i++)
                    {
                        Node node = new Node();
                        // A record is type (1 byte), version (1), padding (2), ID (4), size (2),
                        // padding (2) and offset (4), for 16 bytes in all.
                        directoryOK = br.ReadByte() == (byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM;
                        node.version = br.ReadByte();
                        br.ReadUInt16();
                        node.ID = ReverseBytes(br.ReadUInt32());
                        node.size = ReverseBytes(br.ReadUInt16());
                        br.ReadUInt16();
                        uint offset = ReverseBytes(br.ReadUInt32());
                        // An EtherCAT device is followed by 32 module configurations of 8 bytes,
                        // which importECATdevice also reads. For example, with dataStart 92,
                        // offset 0 and size 100, the file must be at least 92 + 100 + 256 = 448
                        // bytes long; other objects would need only 192.
                        if ((node.ID & (PROTOCOL_TYPE_MASK | OBJECT_TYPE_MASK)) == (ETHERCAT_PROTOCOL_ID | EENVM_CI_DEVICE_CONFIG_BASE))
                            directoryOK &= dataStart + offset + node.size + 256 <= length;
                        else
                            directoryOK &= dataStart + offset + node.size <= length;
                        Nodes.Add(node);
                        offsets.Add(offset);
                    }
                    if (!directoryOK)
                    {
                        MessageBox.Show("The configuration file is damaged: its directory does not match its contents.", "Import Error");
                        return false;
                    }

                    // A file can hold an ID twice (EtherCAT items made for a profile device
                    // share the prefix of the selected ones): the first one counts.
                    HashSet<uint> seen = new HashSet<uint>();
                    // A repeated ID is skipped silently and is not listed as a failure.
                    for (int n = 0; n < Nodes.Count; n++)
                    {
                        if (!seen.Add(Nodes[n].ID))
                            continue;
                        // Each object is reached by seeking, so a reader that stops early or reads
                        // too far does not shift the next object.
                        br.BaseStream.Seek(dataStart + offsets[n], SeekOrigin.Begin);
                        int result = importNode(Nodes[n]);
                        // A failure is listed as, for example, "0x00012345: error 7", with the ID
                        // in eight hex digits.
                        if (result != 0)
                            failures.Add(string.Format("0x{0:X8}: error {1}", Nodes[n].ID, result));
                    }
                }
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, "Import Error");
                return false;
            }
            finally
            {
                br = null;
            }

            // EtherCAT objects join the database only once the template they need is there.
            CheckTemplateFileRequirement(ImportFileType.Configuration);
            // Staged EtherCAT objects follow the same winner rule as the other protocols, but are
            // matched against the database only now.
            foreach (ECATitem item in importedEcatItems)
                placeImported(db.ECATitems, findECATitem(item.itemID), item);
            for (int i = 0; i < importedEcatDevices.Count; i++)
            {
                // Devices and their profile configurations share one index.
                int index = findECATdevice(importedEcatDevices[i].deviceID);
                placeImported(db.ECATdeviceConfig, index, importedEcatDeviceConfigs[i]);
                placeImported(db.ECATdevices, index, importedEcatDevices[i]);
            }
            foreach (Basket basket in importedEcatBaskets)
                placeImported(db.ECATbaskets, findECATbasket(basket.basketID), basket);
            // Clearing the staging lists keeps a later import from merging these objects a second
            // time.
            importedEcatItems.Clear();
            importedEcatDevices.Clear();
            importedEcatDeviceConfigs.Clear();
            importedEcatBaskets.Clear();
            // Rebuilds the derived EtherCAT data from the merged lists.
            populateEthercatInternalMembers();

            if (failures.Count > 0)
            {
                // If only items and baskets failed, kinds is " items baskets". Trim and Replace
                // turn that into "items, baskets".
                string kinds = (itemImportFailed ? " items" : "") + (deviceImportFailed ? " devices" : "")
                    + (basketImportFailed ? " baskets" : "") + (devExtensionImportFailed ? " extensions" : "");
                MessageBox.Show("These objects (" + kinds.Trim().Replace(" ", ", ") + ") could not be imported:\n"
                    + string.Join("\n", failures), "Import Error");
            }
            // Returns true even when some objects were listed as failures; false is kept for files
            // that cannot be read at all.
            return true;
        }

        /// <summary>
        /// Reads the object of one directory record; 0, or its *_IMPORT_ERROR code.
        /// </summary>
        private int importNode(Node node)
        {
            // One 32-bit ID carries three fields: the masks split it into the object's own ID, its
            // protocol and its object kind.
            uint id = node.ID & OBJECT_ID_MASK;
            uint protocol = node.ID & PROTOCOL_TYPE_MASK;
            // An unrecognised object kind or protocol leaves -1, which the caller lists as a
            // failure.
            int result = -1;
            switch (node.ID & OBJECT_TYPE_MASK)
            {
                case EENVM_CI_ITEM_CONFIG_BASE:
                    switch (protocol)
                    {
                        case PROFIBUS_PROTOCOL_ID: result = tryImport(() => importPBitem(id), PB_ITEM_IMPORT_ERROR); break;
                        case PROFINET_PROTOCOL_ID: result = tryImport(() => importPNitem(id), PN_ITEM_IMPORT_ERROR); break;
                        case ETHERNET_IP_PROTOCOL_ID: result = tryImport(() => importEIPitem(id), EIP_ITEM_IMPORT_ERROR); break;
                        case MODBUS_TCP_PROTOCOL_ID: result = tryImport(() => importMBitem(id), MB_ITEM_IMPORT_ERROR); break;
                        case ETHERCAT_PROTOCOL_ID: result = tryImport(() => importECATitem(id), ECAT_ITEM_IMPORT_ERROR); break;
                        case POWERLINK_PROTOCOL_ID: result = tryImport(() => importPLINKitem(id), PLINK_ITEM_IMPORT_ERROR); break;
                    }
                    itemImportFailed |= result != 0;
                    break;
                case EENVM_CI_DEVICE_CONFIG_BASE:
                    switch (protocol)
                    {
                        case PROFIBUS_PROTOCOL_ID: result = tryImport(() => importPBdevice(id), PB_DEV_IMPORT_ERROR); break;
                        case PROFINET_PROTOCOL_ID: result = tryImport(() => importPNdevice(id), PN_DEV_IMPORT_ERROR); break;
                        case ETHERNET_IP_PROTOCOL_ID: result = tryImport(() => importEIPdevice(id), EIP_DEV_IMPORT_ERROR); break;
                        case MODBUS_TCP_PROTOCOL_ID: result = tryImport(() => importMBdevice(id), MB_DEV_IMPORT_ERROR); break;
                        case ETHERCAT_PROTOCOL_ID: result = tryImport(() => importECATdevice(id), ECAT_DEV_IMPORT_ERROR); break;
                        case POWERLINK_PROTOCOL_ID: result = tryImport(() => importPLINKdevice(id), PLINK_DEV_IMPORT_ERROR); break;
                    }
                    deviceImportFailed |= result != 0;
                    break;
                case EENVM_CI_BASKET_CONFIG_BASE:
                    switch (protocol)
                    {
                        // The size from the directory record is passed so that importBasket can
                        // check it against the item count.
                        case PROFIBUS_PROTOCOL_ID: result = tryImport(() => importBasket(id, node.size, db.PBbaskets, findPBbasket(id)), PB_BASKET_IMPORT_ERROR); break;
                        case PROFINET_PROTOCOL_ID: result = tryImport(() => importBasket(id, node.size, db.PNbaskets, findPNbasket(id)), PN_BASKET_IMPORT_ERROR); break;
                        case ETHERNET_IP_PROTOCOL_ID: result = tryImport(() => importBasket(id, node.size, db.EIPbaskets, findEIPbasket(id)), EIP_BASKET_IMPORT_ERROR); break;
                        case MODBUS_TCP_PROTOCOL_ID: result = tryImport(() => importBasket(id, node.size, db.MBbaskets, findMBbasket(id)), MB_BASKET_IMPORT_ERROR); break;
                        // EtherCAT baskets are always appended to the staging list (index -1) and
                        // are matched against the database after the template check.
                        case ETHERCAT_PROTOCOL_ID: result = tryImport(() => importBasket(id, node.size, importedEcatBaskets, -1), ECAT_BASKET_IMPORT_ERROR); break;
                        case POWERLINK_PROTOCOL_ID: result = tryImport(() => importBasket(id, node.size, db.PLINKbaskets, findPLINKbasket(id)), PLINK_BASKET_IMPORT_ERROR); break;
                    }
                    basketImportFailed |= result != 0;
                    break;
                case EENVM_EXTENSION_DATA_BASE:
                    // Only EtherNet/IP devices have extension data.
                    if (protocol == ETHERNET_IP_PROTOCOL_ID)
                        result = tryImport(() => importEIPextension(id, node.size), EIP_DEV_EXT_IMPORT_ERROR);
                    devExtensionImportFailed |= result != 0;
                    break;
            }
            return result;
        }

        private static int tryImport(Func<bool> import, int errorCode)
        {
            try
            {
                // Both a reader that returns false and a block that runs past the end of the file
                // become the protocol's error code. Other exceptions are not caught here.
                return import() ? 0 : errorCode;
            }
            catch (EndOfStreamException)
            {
                return errorCode;
            }
        }

        /// <summary>
        /// Adds an imported object, or puts it in place of the one with its ID at index when the
        /// configuration file wins.
        /// </summary>
        private void placeImported<T>(List<T> list, int index, T obj)
        {
            // A negative index means the list has no object with this ID. When the winner is
            // Database, an existing object stays and the imported one is dropped.
            if (index < 0)
                list.Add(obj);
            else if (winner == DuplicateFightWinner.ConfigFile)
                list[index] = obj;
        }

        /// <summary>
        /// A fixed-width string slot without its padding.
        /// </summary>
        private string readString(int width)
        {
            // All width bytes are consumed whatever the text. For example, "ABC" followed by two
            // NULs in a 5-byte slot gives "ABC".
            return Encoding.ASCII.GetString(br.ReadBytes(width)).TrimEnd('\0');
        }

        private bool importPBitem(uint id)
        {
            PBitem item;
            // The first byte selects the item subclass. An unknown value makes the reader return
            // false, which becomes PB_ITEM_IMPORT_ERROR.
            byte type = br.ReadByte();
            switch (type)
            {
                case (byte)PBitem.ItemType.Cyclic:
                    PBitemCyclic cyc = new PBitemCyclic();
                    cyc.itemID = id;
                    cyc.type = type;
                    cyc.inputSize = br.ReadByte();
                    cyc.outputSize = br.ReadByte();
                    cyc.configSize = br.ReadByte();
                    // The number of bytes read is the length of a new item's configBytes array,
                    // not configSize, so the slot has a fixed width.
                    cyc.configBytes = br.ReadBytes(cyc.configBytes.Length);
                    item = cyc;
                    break;
                case (byte)PBitem.ItemType.Acyclic:
                    PBitemAcyclic acyc = new PBitemAcyclic();
                    acyc.itemID = id;
                    acyc.type = type;
                    acyc.acyclicType = br.ReadByte();
                    acyc.index = br.ReadByte();
                    acyc.inputSize = br.ReadByte();
                    acyc.outputSize = br.ReadByte();
                    item = acyc;
                    break;
                case (byte)PBitem.ItemType.Serial:
                    PBitemSerial ser = new PBitemSerial();
                    ser.itemID = id;
                    ser.type = type;
                    // Three padding bytes come before the baud rate.
                    br.ReadBytes(3);
                    ser.defaultBaudRate = ReverseBytes(br.ReadUInt32());
                    item = ser;
                    break;
                case (byte)PBitem.ItemType.Alarm:
                    PBitemAlarm ala = new PBitemAlarm();
                    ala.itemID = id;
                    ala.type = type;
                    ala.status = br.ReadByte();
                    ala.alarmType = br.ReadByte();
                    ala.additionalAck = br.ReadByte();
                    ala.diagnosticUserDataSize = br.ReadByte();
                    item = ala;
                    break;
                default:
                    return false;
            }
            placeImported(db.PBitems, findPBitem(id), item);
            return true;
        }

        private bool importPNitem(uint id)
        {
            PNitem item;
            byte type = br.ReadByte();
            // A padding byte follows the type for both kinds of item.
            br.ReadByte();
            switch (type)
            {
                case (byte)PNitem.ItemType.Cyclic:
                    PNitemCyclic cyc = new PNitemCyclic();
                    cyc.itemID = id;
                    cyc.type = type;
                    // Only cyclic items have these two padding bytes. Note that output size comes
                    // before input size here, and input before output in the acyclic layout.
                    br.ReadUInt16();
                    cyc.moduleID = ReverseBytes(br.ReadUInt32());
                    cyc.submoduleID = ReverseBytes(br.ReadUInt32());
                    cyc.outputSize = ReverseBytes(br.ReadUInt16());
                    cyc.inputSize = ReverseBytes(br.ReadUInt16());
                    item = cyc;
                    break;
                case (byte)PNitem.ItemType.Acyclic:
                    PNitemAcyclic acyc = new PNitemAcyclic();
                    acyc.itemID = id;
                    acyc.type = type;
                    acyc.index = ReverseBytes(br.ReadUInt16());
                    acyc.inputSize = ReverseBytes(br.ReadUInt16());
                    acyc.outputSize = ReverseBytes(br.ReadUInt16());
                    item = acyc;
                    break;
                default:
                    return false;
            }
            placeImported(db.PNitems, findPNitem(id), item);
            return true;
        }

        private bool importEIPitem(uint id)
        {
            EIPitem item = new EIPitem();
            item.itemID = id;
            item.type = br.ReadByte();
            // A padding byte between the type and the first instance ID.
            br.ReadByte();
            item.consInstID = ReverseBytes(br.ReadUInt16());
            item.consSize = ReverseBytes(br.ReadUInt16());
            item.prodInstID = ReverseBytes(br.ReadUInt16());
            item.prodSize = ReverseBytes(br.ReadUInt16());
            placeImported(db.EIPitems, findEIPitem(id), item);
            return true;
        }

        private bool importMBitem(uint id)
        {
            MBitem item = new MBitem();
            item.itemID = id;
            item.swapMode = br.ReadByte();
            item.regMirroring = br.ReadByte();
            // Two padding bytes after the swap and mirroring flags.
            br.ReadUInt16();
            item.regOffset = ReverseBytes(br.ReadUInt16());
            item.bitOffset = ReverseBytes(br.ReadUInt16());
            item.inputSize = ReverseBytes(br.ReadUInt16());
            item.outputSize = ReverseBytes(br.ReadUInt16());
            placeImported(db.MBitems, findMBitem(id), item);
            return true;
        }

        /// <summary>
        /// Items carrying ETHERCAT_UNMAPPED_ITEM_MASK are the ones an export makes for a profile
        /// device; the next export makes them again, so they are not imported.
        /// </summary>
        private bool importECATitem(uint id)
        {
            ECATitem item = new ECATitem();
            item.itemID = id;
            item.datatype = br.ReadByte();
            item.type = ReverseBytes(br.ReadUInt16());
            // Returning true counts these items as imported. The rest of the block is left unread,
            // which is harmless because the next object is reached by seeking.
            if ((item.type & ETHERCAT_UNMAPPED_ITEM_MASK) != 0)
                return true;
            item.index = ReverseBytes(br.ReadUInt16());
            item.objNameLen = ReverseBytes(br.ReadUInt16());
            // The name's length is the sum of the two bytes of objNameLen, so 0x0305 means 3 + 5 =
            // 8 bytes. One byte after the name is skipped.
            item.objName = Encoding.ASCII.GetString(br.ReadBytes((item.objNameLen & 0xFF) + (item.objNameLen >> 8)));
            br.ReadByte();
            item.objSubindexLen = ReverseBytes(br.ReadUInt16());
            // Records and DOMAIN objects count their subindices in the two bytes, a VARIABLE
            // object in the whole field.
            int count = (item.type <= 2) ? (item.objSubindexLen & 0xFF) + (item.objSubindexLen >> 8) : item.objSubindexLen;
            // A count above the limit rejects the item before any subindex is read, so the loop
            // stays within the limit.
            if (count > ECATitem.MAX_DATA_SUBINDICES)
                return false;
            for (int i = 0; i < count; i++)
            {
                item.subindex[i].dataType = ReverseBytes(br.ReadUInt16());
                item.subindex[i].arrLen = ReverseBytes(br.ReadUInt16());
                item.subindex[i].accessFlags = ReverseBytes(br.ReadUInt16());
                // The info string and the name are each stored as a length byte, the text, and one
                // skipped byte.
                byte len = br.ReadByte();
                string info = Encoding.ASCII.GetString(br.ReadBytes(len));
                br.ReadByte();
                // The export writes an absent or zero itemInfo as an empty string.
                if (len != 0)
                {
                    item.subindex[i].itemInfoLen = len;
                    item.subindex[i].itemInfo = info;
                }
                item.subindex[i].nameLen = br.ReadByte();
                item.subindex[i].name = Encoding.ASCII.GetString(br.ReadBytes(item.subindex[i].nameLen));
                br.ReadByte();
            }
            // Staged for the merge that runs after the template check.
            importedEcatItems.Add(item);
            return true;
        }

        private bool importPLINKitem(uint id)
        {
            PLINKitem item = new PLINKitem();
            item.itemID = id;
            item.type = ReverseBytes(br.ReadUInt16());
            item.itemSize = ReverseBytes(br.ReadUInt16());
            item.InQuantity = ReverseBytes(br.ReadUInt16());
            item.OutQuantity = ReverseBytes(br.ReadUInt16());
            placeImported(db.PLINKitems, findPLINKitem(id), item);
            return true;
        }

        private bool importPBdevice(uint id)
        {
            PBdevice dev = new PBdevice();
            dev.deviceID = id;
            // The string fields have fixed widths of 24, 4, 4, 32, 32 and 32 bytes; the profile
            // type also has trailing spaces trimmed.
            dev.identNumber = ReverseBytes(br.ReadUInt16());
            dev.manufacturerID = ReverseBytes(br.ReadUInt16());
            dev.orderID = readString(24);
            dev.softwareRev = readString(4);
            dev.revCounter = ReverseBytes(br.ReadUInt16());
            dev.profileID = ReverseBytes(br.ReadUInt16());
            dev.profileSpecificType = readString(4).TrimEnd(' ');
            dev.minSendTimeout = ReverseBytes(br.ReadUInt16());
            dev.maxDataUnitLen = ReverseBytes(br.ReadUInt16());
            dev.vendorName = readString(32);
            dev.HwRelease = readString(32);
            dev.SwRelease = readString(32);
            dev.defaultAddr = br.ReadByte();
            placeImported(db.PBdevices, findPBdevice(id), dev);
            return true;
        }

        private bool importPNdevice(uint id)
        {
            PNdevice dev = new PNdevice();
            dev.deviceID = id;
            dev.vendorID = ReverseBytes(br.ReadUInt16());
            dev.devID = ReverseBytes(br.ReadUInt16());
            dev.profileID = ReverseBytes(br.ReadUInt16());
            dev.profileType = ReverseBytes(br.ReadUInt16());
            dev.moduleID = ReverseBytes(br.ReadUInt32());
            dev.submoduleID = ReverseBytes(br.ReadUInt32());
            dev.majRev = br.ReadByte();
            dev.minRev = br.ReadByte();
            dev.internalRev = br.ReadByte();
            dev.revCounter = br.ReadByte();
            // The fixed string slots take 240, 20 and then four times 256 bytes, with the
            // enterprise ID between the second and third.
            dev.deviceType = readString(240);
            dev.orderID = readString(20);
            dev.enterpriseID = ReverseBytes(br.ReadUInt32());
            dev.sysDesc = readString(256);
            dev.internalInterfaceDesc = readString(256);
            dev.port1InterfaceDesc = readString(256);
            dev.port2InterfaceDesc = readString(256);
            placeImported(db.PNdevices, findPNdevice(id), dev);
            return true;
        }

        private bool importEIPdevice(uint id)
        {
            // Unlike the other device blocks, this one starts with a record-type byte and a
            // padding byte.
            if (br.ReadByte() != (byte)STORAGE_RECORD_TYPE.TYPE_EIP_DEVICE)
                return false;
            br.ReadByte();
            EIPdevice dev = new EIPdevice();
            dev.deviceID = id;
            dev.vendorID = ReverseBytes(br.ReadUInt16());
            dev.deviceType = ReverseBytes(br.ReadUInt16());
            dev.productCode = ReverseBytes(br.ReadUInt16());
            dev.majRev = ReverseBytes(br.ReadUInt16());
            dev.minRev = ReverseBytes(br.ReadUInt16());
            dev.DHCPenabled = br.ReadByte();
            // A padding byte after the DHCP flag.
            br.ReadByte();
            // The addresses are written in the writer's own order.
            dev.IPaddr = br.ReadUInt32();
            dev.subnetMask = br.ReadUInt32();
            dev.gatewayAddr = br.ReadUInt32();
            dev.DNS1Addr = br.ReadUInt32();
            dev.DNS2Addr = br.ReadUInt32();
            dev.port1Speed = br.ReadByte();
            dev.port2Speed = br.ReadByte();
            dev.port1Duplex = br.ReadByte();
            dev.port2Duplex = br.ReadByte();
            dev.port1AutoNeg = br.ReadByte();
            dev.port2AutoNeg = br.ReadByte();
            dev.mcastTTL = br.ReadByte();
            dev.mcastAllocControl = br.ReadByte();
            dev.maxMcastAddrs = ReverseBytes(br.ReadUInt16());
            dev.ACDenabled = br.ReadByte();
            br.ReadByte();
            dev.port1EthLinkAdminState = br.ReadByte();
            dev.port2EthLinkAdminState = br.ReadByte();
            // Like the addresses above, the multicast start address is kept in the order it was
            // written, without ReverseBytes.
            dev.mcastStartAddr = br.ReadUInt32();
            dev.productName = readString(EIPdevice.MAX_PRODUCT_NAME_LEN);
            dev.domainName = readString(EIPdevice.MAX_DOMAIN_NAME_LEN);
            dev.hostname = readString(EIPdevice.MAX_HOSTNAME_LEN);
            // Padding bytes surround the DLR flag.
            br.ReadByte();
            dev.DLRenabled = br.ReadByte();
            br.ReadByte();
            // This is matched with EipObjectExtension.extID, which importEIPextension takes from
            // the low 16 bits of an extension's object ID.
            dev.extID = ReverseBytes(br.ReadUInt16());
            placeImported(db.EIPdevices, findEIPdevice(id), dev);
            return true;
        }

        private bool importMBdevice(uint id)
        {
            MBdevice dev = new MBdevice();
            dev.deviceID = id;
            // Four bytes read as a signed big-endian value, followed by a 1-byte slave ID and a
            // padding byte.
            dev.slaveIDlen = ReverseBytes(br.ReadInt32());
            dev.slaveID = br.ReadByte();
            br.ReadByte();
            dev.addtnlData = readString(30);
            dev.keepalivePeriod = ReverseBytes(br.ReadUInt16());
            dev.watchdogPeriod = ReverseBytes(br.ReadUInt16());
            placeImported(db.MBdevices, findMBdevice(id), dev);
            return true;
        }

        /// <summary>
        /// The device block is followed by its profile configuration, 8 bytes for each of the 32
        /// modules.
        /// </summary>
        private bool importECATdevice(uint id)
        {
            ECATdevice dev = new ECATdevice();
            ECATdeviceProfileCongfiguration config = new ECATdeviceProfileCongfiguration();
            dev.deviceID = id;
            dev.deviceProfile = br.ReadByte();
            dev.vendorID = ReverseBytes(br.ReadUInt32());
            dev.productCode = ReverseBytes(br.ReadUInt32());
            dev.deviceName = readString(ECATdevice.MAX_DEVICE_NAME_STR_LEN);
            dev.vendorName = readString(ECATdevice.MAX_VENDOR_NAME_STR_LEN);
            dev.hwVersion = readString(ECATdevice.MAX_HW_VERSION_STR_LEN);
            dev.swVersion = readString(ECATdevice.MAX_SW_VERSION_STR_LEN);
            dev.bootloaderVersion = readString(ECATdevice.MAX_BOOTLOADER_VERSION_STR_LEN);
            dev.majRev = ReverseBytes(br.ReadUInt16());
            dev.minRev = ReverseBytes(br.ReadUInt16());
            // MAX_NUMBER_OF_MODULES big-endian module entries, each 16 bits wide.
            for (int j = 0; j < ECATdevice.MAX_NUMBER_OF_MODULES; j++)
                dev.modules[j] = ReverseBytes(br.ReadUInt16());
            // Module configurations are copied as raw bytes with no byte swapping.
            for (int j = 0; j < ECATdeviceProfileCongfiguration.MAX_NUMBER_OF_MODULES; j++)
                config.config[j] = br.ReadBytes(ECATdeviceProfileCongfiguration.MAX_PROFILE_CONFIG_SIZE);
            // The device and its configuration are added at the same position, which the merge
            // relies on to keep the two lists paired.
            importedEcatDevices.Add(dev);
            importedEcatDeviceConfigs.Add(config);
            return true;
        }

        private bool importPLINKdevice(uint id)
        {
            PLINKdevice dev = new PLINKdevice();
            dev.deviceID = id;
            dev.vendorID = ReverseBytes(br.ReadUInt32());
            dev.productCode = ReverseBytes(br.ReadUInt32());
            dev.revNo = ReverseBytes(br.ReadUInt32());
            dev.serialNumber = ReverseBytes(br.ReadUInt32());
            dev.deviceName = readString(32);
            dev.hwVersion = readString(8);
            dev.swVersion = readString(8);
            placeImported(db.PLINKdevices, findPLINKdevice(id), dev);
            return true;
        }

        /// <summary>
        /// The inverse of WriteBasket.
        /// </summary>
        private bool importBasket(uint id, uint size, List<Basket> baskets, int index)
        {
            Basket basket = new Basket();
            basket.basketID = id;
            basket.deviceID = ReverseBytes(br.ReadUInt16());
            ushort count = ReverseBytes(br.ReadUInt16());
            // The size from the directory must match the item count exactly; for example, 3 items
            // require 40 bytes. A mismatch is rejected before any item is read.
            if (size != 4 + 12 * count)
                return false;
            for (int i = 0; i < count; i++)
            {
                Basket.BasketCase bc = new Basket.BasketCase();
                bc.itemID = ReverseBytes(br.ReadUInt16());
                bc.itemLocation = ReverseBytes(br.ReadUInt16());
                bc.infoA = ReverseBytes(br.ReadUInt32());
                bc.infoB = ReverseBytes(br.ReadUInt32());
                basket.items.Add(bc);
            }
            placeImported(baskets, index, basket);
            return true;
        }

        /// <summary>
        /// Each 18-byte record is one extended service: class 0x0F with no instance is the
        /// parameter object, other classes with no instance are vendor-specific objects, an
        /// attribute of 0xFFFFFFFF marks an instance's service, anything else an attribute's.
        /// Attributes the standard object map has are extended ones, the rest new ones. Records
        /// that follow each other for the same instance or attribute make one descriptor.
        /// </summary>
        private bool importEIPextension(uint id, uint size)
        {
            EipObjectExtension ext = new EipObjectExtension();
            // Only the low 16 bits of the ID become the extension ID.
            ext.extID = (UInt16)id;
            ext.type = br.ReadByte();
            br.ReadByte();
            ushort count = ReverseBytes(br.ReadUInt16());
            // For example, 2 records require 4 + 36 = 40 bytes.
            if (size != 4 + 18 * count)
                return false;
            // The map is built once per extension and is used only to decide whether an attribute
            // counts as extended or new.
            EIPobjectMap standardObjects = new EIPobjectMap(true, 1);
            for (int i = 0; i < count; i++)
            {
                uint classID = ReverseBytes(br.ReadUInt32());
                uint instID = ReverseBytes(br.ReadUInt32());
                uint attribID = ReverseBytes(br.ReadUInt32());
                // The fourth word of every record must be 0xFFFFFFFF; any other value rejects the
                // whole extension.
                if (br.ReadUInt32() != 0xFFFFFFFF)
                    return false;
                byte service = br.ReadByte();
                br.ReadByte();
                if (instID == 0 && attribID == 0)
                {
                    if (classID == 0x0F)
                        ext.paramObjEnabled = true;
                    else
                        ext.VSobjs.Add(classID);
                }
                else if (attribID == 0xFFFFFFFF)
                {
                    // Only a record that directly follows one for the same class and instance is
                    // merged into it. Records for A, A, B, A give three descriptors: A with two
                    // services, then B, then A.
                    EipObjectExtension.EipInstExtDesc last = ext.instExts.LastOrDefault();
                    if (last != null && last.classID == classID && last.instID == instID)
                        last.services.Add(service);
                    else
                        ext.instExts.Add(new EipObjectExtension.EipInstExtDesc(classID, instID, service));
                }
                else
                {
                    List<EipObjectExtension.EipAttribExtDesc> attribs =
                        (standardObjects.FindAttrib(classID, instID, attribID) != null) ? ext.attribExts : ext.newAttribs;
                    EipObjectExtension.EipAttribExtDesc last = attribs.LastOrDefault();
                    if (last != null && last.classID == classID && last.instID == instID && last.attribID == attribID)
                        last.services.Add(service);
                    else
                        attribs.Add(new EipObjectExtension.EipAttribExtDesc(classID, instID, attribID, service));
                }
            }
            // Looked up by extension ID, so an existing extension with the same ID is kept or
            // replaced according to the winner.
            placeImported(db.EIPexts, findEIPdevExt(ext.extID, db.EIPexts), ext);
            return true;
        }
        #endregion
    }
}

/*
 * Migrates an XML configuration database file from one version's layout to the next, and writes a
 * plain-text summary report of the database held in memory. Each ConvertTo method reads the file
 * line by line and matches tag text rather than parsing XML. It copies each line to a temporary
 * file, inserting, renaming or replacing elements as it goes. It then copies the temporary file
 * over the original, deletes it, and returns the result of SetDBversion with the new version
 * string. Every migration expects the line layout of the version before it, because it reads a
 * fixed number of lines after each match. GenerateDatabaseReport reads only the in-memory db and
 * overwrites report.txt beside the executable.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace IoConfigurationUtil
{
    /// <summary>
    /// The main GUI of the configuration utility. Contains an XML database file and deals with file-wide operations, such as importing and exporting.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Automatically converts a database file to v1.7.0 format.
        /// </summary>
        /// <param name="dbPath">The path of the database file.</param>
        /// <returns>0 if successful, otherwise code.</returns>
        private int ConvertTo_v1_7_0(string dbPath)
        {
            // Counts every line taken as the start of an EtherCAT device record; it later sets how
            // many ECATdeviceConfig blocks are written.
            int ECATdeviceCount = 0;
            int objSubindexLen;
            // For each item, the position plus one of the last subindex in each group of 16 whose
            // value field is not "0". They are reset for each item and packed into objSubindexLen.
            int numSubindexes1 = 0;
            int numSubindexes2 = 0;

            // An empty subindex entry, with every field zero except itemInfoLen of 1. It fills the
            // two unused groups of 16 so that each item ends up with 64 subindex entries. The
            // embedded spaces only indent the output.
            string padSubindexDescStr =
            "<SubindexDesc>\r\n" +
            "                                            <dataType>0</dataType>\r\n" +
            "                                            <arrLen>0</arrLen>\r\n" +
            "                                            <accessFlags>0</accessFlags>\r\n" +
            "                                            <itemInfoLen>1</itemInfoLen>\r\n" +
            "                                            <itemInfo>0</itemInfo>\r\n" +
            "                                            <nameLen>0</nameLen>\r\n" +
            "                                            <name />\r\n" +
            "                                          </SubindexDesc>";

            string line,namePart1, namePart2, firstSubindexName, lastSubindexName, firstSubindexNameLen, lastSubindexNameLen;

            // GetTempFileName creates an empty file, so the writer below overwrites it. The
            // original database is not touched until the final copy.
            string tempFile = Path.GetTempFileName();

            // One builder is reused for every item and cleared by setting Length to 0. The whole
            // subindex block is collected here because objSubindexLen is only known after all 32
            // real entries are read, and it must be written before them.
            System.Text.StringBuilder subindexDescStr = new System.Text.StringBuilder();

            using (StreamReader reader = new StreamReader(dbPath))
            {
                using (StreamWriter writer = new StreamWriter(tempFile))
                {
                    while (!reader.EndOfStream)
                    {
                        line = reader.ReadLine();
                        // Each input line is copied before it is examined, so every inserted
                        // element lands after the line that triggered it.
                        writer.WriteLine(line);

                        // Any line holding "ECATdev" without a slash counts as a device opening
                        // tag. The next eight input lines are copied with new elements inserted:
                        // deviceProfile after the 1st, vendorName after the 4th, bootloaderVersion
                        // after the 6th, and numberOfModules plus a modules list after the 8th.
                        if (line.Contains("ECATdev") && !line.Contains("/"))
                        {
                            /////////// ECATdevices TABLE ///////////

                            writer.WriteLine(reader.ReadLine());
                            writer.WriteLine("<deviceProfile>0</deviceProfile>");
                            writer.WriteLine(reader.ReadLine());
                            writer.WriteLine(reader.ReadLine());
                            writer.WriteLine(reader.ReadLine());
                            writer.WriteLine("<vendorName>EtherCAT Vendor Name</vendorName>");
                            writer.WriteLine(reader.ReadLine());
                            writer.WriteLine(reader.ReadLine());
                            writer.WriteLine("<bootloaderVersion>1.0</bootloaderVersion>");
                            writer.WriteLine(reader.ReadLine());
                            writer.WriteLine(reader.ReadLine());
                            // Every converted device gets one module and a fixed list of 32 zero
                            // profile numbers.
                            writer.WriteLine("<numberOfModules>1</numberOfModules>");
                            writer.WriteLine("<modules>");

                            Enumerable.Range(0, 32).ToList().ForEach(_ =>
                            {
                                writer.WriteLine("<ProfileNumber>0</ProfileNumber>");
                            });

                            writer.WriteLine("</modules>");

                            ECATdeviceCount++;
                        }
                        // The default configuration table is written right after the closing
                        // defECATdev line, so it follows that element rather than nesting inside
                        // it.
                        if (line.Contains("</defECATdev>"))
                        {
                            //////////// defECATdevProfConf TABLE ////////////
                            //default ECAT device profile configuration data
                            //(only one even though should be one per device)
                            //this is for backwards compatibility
                            writer.WriteLine("<defECATdevProfConf>");
                            Enumerable.Range(0, 32).ToList().ForEach(_ =>
                            {
                                writer.WriteLine("<config>0000000000000000</config>");
                            });
                            writer.WriteLine("</defECATdevProfConf>");
                        }
                        if (line.Contains("</ECATdevices>"))
                        {
                            /////////////// ECATdeviceConfig TABLE ///////////////
                            //data for each ECAT device profile configuration

                            writer.WriteLine("<ECATdeviceConfig>");

                            // Writes one block fewer than ECATdeviceCount. For example, a count of
                            // 3 yields two ECATdeviceProfileCongfiguration blocks, each holding 32
                            // zero configs. A count of 0 or 1 leaves the table empty.
                            for (int ii = 0; ii < (ECATdeviceCount - 1); ii++)
                            {
                                writer.WriteLine("<ECATdeviceProfileCongfiguration>");

                                Enumerable.Range(0, 32).ToList().ForEach(_ =>
                                {
                                    writer.WriteLine("<config>0000000000000000</config>");
                                });

                                writer.WriteLine("</ECATdeviceProfileCongfiguration>");
                            }

                            writer.WriteLine("</ECATdeviceConfig>");
                        }
                        // Matches an item opening tag but not its closing tag or the ECATitems
                        // container. From here the method consumes the item's fields in a fixed
                        // order: two lines, two name lines, then 32 subindex entries, each group
                        // preceded by one line it drops.
                        if (line.Contains("ECATitem") && !line.Contains("/") && !line.Contains("ECATitems"))
                        {
                            ///////////// ECATitems TABLE /////////////
                            //text fields not set; must edit database file and/or configuration tool GUI
                            numSubindexes1 = numSubindexes2 = 0;

                            // datatype is inserted after the item's first field and index after
                            // its second, both as 0.
                            writer.WriteLine(reader.ReadLine());
                            writer.WriteLine("<datatype>0</datatype>");
                            writer.WriteLine(reader.ReadLine());
                            writer.WriteLine("<index>0</index>");

                            // Keeps the text between the first '>' and the next '<'. An empty
                            // remainder, as from a self-closing tag, leaves an empty name part.
                            line = reader.ReadLine();
                            namePart1 = line.Substring(line.IndexOf(">") + 1);
                            if (namePart1 != "")
                                namePart1 = namePart1.Remove(namePart1.IndexOf("<"));

                            line = reader.ReadLine();
                            namePart2 = line.Substring(line.IndexOf(">") + 1);
                            if (namePart2 != "")
                                namePart2 = namePart2.Remove(namePart2.IndexOf("<"));

                            // Packs the two name lengths into one value, low byte first. For
                            // example, parts of 5 and 3 characters give 5 | (3 << 8) = 773. Each
                            // length is masked to 8 bits. The objName written next is the two
                            // parts joined.
                            var objNameLen = Convert.ToInt32((namePart1.Length & 0xFF) | ((namePart2.Length & 0xFF)<<8));

                            writer.WriteLine("<objNameLen>" + objNameLen.ToString() + "</objNameLen>");
                            writer.WriteLine("<objName>" + namePart1 + namePart2 + "</objName>");

                            //////////// SubindexDesc TABLE ////////////

                            subindexDescStr.Length = 0;
                            // Opens the rebuilt subindex list. The single input line before the
                            // first group is read and dropped, since this tag replaces it.
                            subindexDescStr.AppendLine("<subindex>");

                            //first 16 subindexes = 0x0000 - 0x000F
                            reader.ReadLine();
                            for (int ii = 0; ii < 16; ii++)
                            {
                                // Each old entry takes five input lines and becomes nine output
                                // lines. The 1st, 2nd and 3rd lines are copied, the three fixed
                                // flag lines follow, then a computed nameLen, then the 4th and 5th
                                // lines.
                                subindexDescStr.AppendLine(reader.ReadLine());
                                line = reader.ReadLine();
                                firstSubindexName = line.Substring(line.IndexOf(">") + 1);

                                // An entry whose value field is anything but "0" moves
                                // numSubindexes1 up to its position plus one. The result marks the
                                // last used entry, not a count of used ones. Entries 0 and 3 used
                                // gives 4. The value must close on the same line, or Remove
                                // receives -1 and throws.
                                if (firstSubindexName.Remove(firstSubindexName.IndexOf("<")) != "0")
                                    numSubindexes1 = ii + 1;

                                subindexDescStr.AppendLine(line);
                                subindexDescStr.AppendLine(reader.ReadLine());
                                subindexDescStr.AppendLine("<accessFlags>0</accessFlags>");
                                subindexDescStr.AppendLine("<itemInfoLen>1</itemInfoLen>");
                                subindexDescStr.AppendLine("<itemInfo>0</itemInfo>");
                                line = reader.ReadLine();
                                firstSubindexNameLen = line.Substring(line.IndexOf(">") + 1);
                                if (firstSubindexNameLen != "")
                                    firstSubindexNameLen = firstSubindexNameLen.Remove(firstSubindexNameLen.IndexOf("<"));

                                // nameLen is the character count of the fourth line's content. For
                                // example, "<name>Speed</name>" gives 5. An empty remainder gives
                                // 0.
                                var strLength = firstSubindexNameLen.Length;

                                subindexDescStr.AppendLine("<nameLen>" + strLength.ToString() + "</nameLen>");
                                subindexDescStr.AppendLine(line);

                                subindexDescStr.AppendLine(reader.ReadLine());
                            }

                            //second 16 subindex = 0xFF00-0xFF00+0x000F
                            reader.ReadLine();
                            // The line dropped before this pads the gap, and 16 empty entries
                            // follow. This keeps the first and second real groups at entries 0–15
                            // and 32–47 of the output.
                            Enumerable.Range(0, 16).ToList().ForEach(_ =>
                            {
                                subindexDescStr.AppendLine(padSubindexDescStr);
                            });

                            // Drops the separator line before the second group of 16 real entries.
                            reader.ReadLine();
                            // Same five-in, nine-out rewrite as the first group, but it tracks
                            // numSubindexes2 instead.
                            for (int ii = 0; ii < 16; ii++)
                            {
                                subindexDescStr.AppendLine(reader.ReadLine());
                                line = reader.ReadLine();
                                lastSubindexName = line.Substring(line.IndexOf(">") + 1);

                                if (lastSubindexName.Remove(lastSubindexName.IndexOf("<")) != "0")
                                    numSubindexes2 = ii + 1;

                                subindexDescStr.AppendLine(line);
                                subindexDescStr.AppendLine(reader.ReadLine());
                                subindexDescStr.AppendLine("<accessFlags>0</accessFlags>");
                                subindexDescStr.AppendLine("<itemInfoLen>1</itemInfoLen>");
                                subindexDescStr.AppendLine("<itemInfo>0</itemInfo>");

                                line = reader.ReadLine();
                                lastSubindexNameLen = line.Substring(line.IndexOf(">") + 1);
                                if (lastSubindexNameLen != "")
                                    lastSubindexNameLen = lastSubindexNameLen.Remove(lastSubindexNameLen.IndexOf("<"));

                                var strLength = lastSubindexNameLen.Length;

                                subindexDescStr.AppendLine("<nameLen>" + strLength.ToString() + "</nameLen>");
                                subindexDescStr.AppendLine(line);
                                subindexDescStr.AppendLine(reader.ReadLine());
                            }

                            // Drops one more line, then adds the final 16 empty entries, closing
                            // the list at 64 entries.
                            reader.ReadLine();
                            Enumerable.Range(0, 16).ToList().ForEach(_ =>
                            {
                                subindexDescStr.AppendLine(padSubindexDescStr);
                            });

                            subindexDescStr.AppendLine("</subindex>");

                            // Packs the two last-used positions into one value, low byte first.
                            // For example, numSubindexes1 = 4 and numSubindexes2 = 2 give 4 | (2
                            // << 8) = 516. If no entries are used, the result is 0.
                            objSubindexLen = Convert.ToInt32((numSubindexes1 & 0xFF) | ((numSubindexes2 & 0xFF)<<8));

                            writer.WriteLine("<objSubindexLen>" + objSubindexLen.ToString() + "</objSubindexLen>");
                            // The length line is written before the buffered subindex block, so it
                            // precedes the entries in the output item.
                            writer.WriteLine(subindexDescStr.ToString());
                        }
                    }
                    reader.Close();
                    writer.Close();
                }
            }
            // Overwrites the original database with the converted copy. If the copy fails, the
            // temporary file is removed and FILE_COPY_ERROR is returned without stamping a
            // version.
            try
            {
                File.Copy(tempFile, dbPath, true);
            }
            catch (Exception)
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);

                return FILE_COPY_ERROR;
            }

            if (File.Exists(tempFile))
                File.Delete(tempFile);

            // The version stamp is written only after the converted content is in place. Its
            // return code becomes this method's result.
            return SetDBversion("v1.7.0", dbPath);
        }

        /// <summary>
        /// Automatically converts a database file to v1.0.4 format.
        /// </summary>
        /// <param name="dbPath">The path of the database file.</param>
        /// <returns>0 if successful, otherwise code.</returns>
        private int ConvertTo_v1_0_4(string dbPath)
        {
            // Same temp-file-then-copy pattern as the other conversions. Here a format error can
            // abort before the original is overwritten.
            string tempFile = Path.GetTempFileName();

            string line, idLine, lenText, indent;
            uint idLen;
            using (StreamReader readerin = new StreamReader(dbPath))
            {
                using (StreamWriter writerout = new StreamWriter(tempFile))
                {
                    while (!readerin.EndOfStream)
                    {
                        line = readerin.ReadLine();
                        // A devIDlen line must be followed directly by a devID line. The pair is
                        // rewritten as slaveIDlen, addtnlData and a new slaveID element.
                        if (line.Contains("devIDlen"))
                        {
                            idLine = readerin.ReadLine();
                            if (idLine.Contains("devID"))
                            {
                                // The length is increased by 2 and spliced back between the tags.
                                // For example, "<devIDlen>6</devIDlen>" becomes
                                // "<slaveIDlen>8</slaveIDlen>". Text that is not an unsigned
                                // integer makes uint.Parse throw.
                                lenText = line.Substring(line.IndexOf(">") + 1);
                                idLen = uint.Parse(lenText.Remove(lenText.IndexOf("<")));
                                idLen = idLen + (2);
                                line = line.Substring(0, line.IndexOf(">") + 1) + idLen.ToString() + line.Substring(line.LastIndexOf("<"));
                                line = line.Replace("devIDlen", "slaveIDlen");
                                // Replace renames both the opening and closing devID tags to
                                // addtnlData. The element's content is kept as it was.
                                idLine = idLine.Replace("devID", "addtnlData");
                                writerout.WriteLine(line);
                                writerout.WriteLine(idLine);
                                // The new slaveID line copies the leading whitespace of the ID
                                // line, so it matches the surrounding indentation.
                                indent = idLine.Remove(idLine.IndexOf("<"));
                                writerout.WriteLine(indent + "<slaveID>0</slaveID>");
                            }
                            else
                            {
                                // Both streams are closed before the temporary file is deleted.
                                // DATABASE_FORMAT_ERROR is returned with the database left
                                // unchanged.
                                readerin.Close();
                                writerout.Close();
                                if (File.Exists(tempFile))
                                    File.Delete(tempFile);

                                return DATABASE_FORMAT_ERROR;
                            }
                        }
                        else
                        {
                            writerout.WriteLine(line);
                        }
                    }
                    readerin.Close();
                    writerout.Close();
                }
            }
            try
            {
                // Only reached when every devIDlen line had its devID partner.
                File.Copy(tempFile, dbPath, true);
            }
            catch (Exception)
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);

                return FILE_COPY_ERROR;
            }

            if (File.Exists(tempFile))
                File.Delete(tempFile);

            return SetDBversion("v1.0.4", dbPath);
        }

        /// <summary>
        /// Automatically converts a database file to v1.1.0 format.
        /// </summary>
        /// <param name="dbPath">The path of the database file.</param>
        /// <returns>0 if successful, otherwise code.</returns>
        private int ConvertTo_v1_1_0(string dbPath)
        {
            string tempFile = Path.GetTempFileName();

            string line, nextLine;
            int extID = 0;

            using (StreamReader readerin = new StreamReader(dbPath))
            {
                using (StreamWriter writerout = new StreamWriter(tempFile))
                {
                    while (!readerin.EndOfStream)
                    {
                        line = readerin.ReadLine();
                        writerout.WriteLine(line);
                        // Each line containing "EipObjectExtension" gets an extID element inserted
                        // before the line that follows it. IDs are numbered 0, 1, 2… in the order
                        // the lines appear in the file.
                        if (line.Contains("EipObjectExtension"))
                        {
                            nextLine = readerin.ReadLine();
                            // The inserted line reuses the following line's indentation. That line
                            // is then written unchanged after it, so nothing from the input is
                            // lost.
                            line = nextLine.Remove(nextLine.IndexOf("<")) + "<extID>" + extID.ToString() + "</extID>";
                            writerout.WriteLine(line);
                            writerout.WriteLine(nextLine);
                            extID++;
                        }
                    }
                    readerin.Close();
                    writerout.Close();
                }
            }
            try
            {
                File.Copy(tempFile, dbPath, true);
            }
            catch (Exception)
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);

                return FILE_COPY_ERROR;
            }

            if (File.Exists(tempFile))
                File.Delete(tempFile);

            return SetDBversion("v1.1.0", dbPath);
        }

        /// <summary>
        /// Automatically converts a database file to v1.4.0 format.
        /// </summary>
        /// <param name="dbPath">The path of the database file.</param>
        /// <returns>0 if successful, otherwise code.</returns>
        private int ConvertTo_v1_4_0(string dbPath)
        {
            // Replaces each subindex's size element with a dataType and an arrLen element. It
            // collects a format error instead of stopping at once, and checks for one before the
            // copy.
            string tempFile = Path.GetTempFileName();

            string line, sizeLine, arrLenLine, indent, sizeText;
            int error = 0;
            int size;
            using (StreamReader readerin = new StreamReader(dbPath))
            {
                using (StreamWriter writerout = new StreamWriter(tempFile))
                {
                    while (!readerin.EndOfStream)
                    {
                        line = readerin.ReadLine();
                        writerout.WriteLine(line);
                        // The SubindexDesc tag has already been copied, so the two new lines land
                        // at the start of that entry. The size line itself is not written.
                        if (line.Contains("<SubindexDesc>"))
                        {
                            sizeLine = readerin.ReadLine();
                            if (sizeLine.Contains("<size>"))
                            {
                                indent = sizeLine.Remove(sizeLine.IndexOf("<"));
                                // Takes the text between the first '>' and the next '<'. For
                                // example, "    <size>4</size>" gives "4", and indent keeps the
                                // four spaces.
                                sizeText = sizeLine.Substring(sizeLine.IndexOf(">") + 1, sizeLine.IndexOf("<", sizeLine.IndexOf(">")) - 1 - sizeLine.IndexOf(">"));
                                try
                                {
                                    size = int.Parse(sizeText);
                                    // A negative or non-numeric size sets DATABASE_FORMAT_ERROR.
                                    // The break leaves the whole read loop, because it sits in an
                                    // if block inside the while, so the rest of the file is not
                                    // read.
                                    if (size < 0)
                                    {
                                        error = DATABASE_FORMAT_ERROR;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    error = DATABASE_FORMAT_ERROR;
                                    break;
                                }
                                // Sizes 1, 2, 4 and 8 map to their own dataType codes with arrLen
                                // 1. Size 0 gives dataType 0 and arrLen 0. Sizes 3, 5, 6, 7 and
                                // anything above 8 give dataType 16 with arrLen equal to the size;
                                // for example, size 12 becomes arrLen 12.
                                switch (size)
                                {
                                    case 0:
                                        line = indent + "<dataType>" + (0).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>0</arrLen>";
                                        break;
                                    case 1:
                                        line = indent + "<dataType>" + (5).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>1</arrLen>";
                                        break;
                                    case 2:
                                        line = indent + "<dataType>" + (6).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>1</arrLen>";
                                        break;
                                    case 3:
                                        line = indent + "<dataType>" + (16).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>3</arrLen>";
                                        break;
                                    case 4:
                                        line = indent + "<dataType>" + (7).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>1</arrLen>";
                                        break;
                                    case 5:
                                        line = indent + "<dataType>" + (16).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>5</arrLen>";
                                        break;
                                    case 6:
                                        line = indent + "<dataType>" + (16).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>6</arrLen>";
                                        break;
                                    case 7:
                                        line = indent + "<dataType>" + (16).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>7</arrLen>";
                                        break;
                                    case 8:
                                        line = indent + "<dataType>" + (8).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>1</arrLen>";
                                        break;
                                    default:
                                        line = indent + "<dataType>" + (16).ToString() + "</dataType>";
                                        arrLenLine = indent + "<arrLen>" + size.ToString() + "</arrLen>";
                                        break;
                                }
                                // These two lines stand in for the old size line, which is never
                                // written to the output.
                                writerout.WriteLine(line);
                                writerout.WriteLine(arrLenLine);
                            }
                            else
                            {
                                // A SubindexDesc not followed by a size line records the error and
                                // drops that line, but reading goes on. The error check after the
                                // loop still discards the temporary file.
                                error = DATABASE_FORMAT_ERROR;
                            }
                        }
                    }
                    readerin.Close();
                    writerout.Close();
                }
            }
            // Any nonzero error code returns before the database is overwritten.
            if (error != 0)
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);
                return error;
            }

            try
            {
                File.Copy(tempFile, dbPath, true);
            }
            catch (Exception)
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);

                return FILE_COPY_ERROR;
            }

            if (File.Exists(tempFile))
                File.Delete(tempFile);

            // The version is stamped only after a successful copy. A failure there is returned as
            // the method's result.
            error = SetDBversion("v1.4.0", dbPath);

            return error;
        }

        /// <summary>
        /// Generates a database report.
        /// </summary>
        /// <returns>The path of the generated file.</returns>
        private string GenerateDatabaseReport()
        {
            string filename = "report.txt";
            // The report always goes to report.txt in the executable's folder. Any earlier report
            // there is overwritten.
            string file = Path.GetDirectoryName(Application.ExecutablePath) + "/" + filename;

            // The totals are sums of the per-protocol list counts shown below. Device extensions
            // come only from the EtherNet/IP list, which is why the other protocols' extension
            // rows are printed as a fixed 0.
            int numDevices = db.PBdevices.Count + db.PNdevices.Count + db.EIPdevices.Count + db.MBdevices.Count + db.ECATdevices.Count + db.PLINKdevices.Count;
            int numDevExts = db.EIPexts.Count;
            int numItems = db.PBitems.Count + db.PNitems.Count + db.EIPitems.Count + db.MBitems.Count + db.ECATitems.Count + db.PLINKitems.Count;
            int numBaskets = db.PBbaskets.Count + db.PNbaskets.Count + db.EIPbaskets.Count + db.MBbaskets.Count + db.ECATbaskets.Count + db.PLINKbaskets.Count;

            StringBuilder report = new StringBuilder();
            report.AppendLine("// ************* ACME RAPID PLATFORM DATABASE REPORT ************* //");
            report.AppendLine("// ************************************************************** //");
            report.AppendLine();
            // The export time is the current local time, and the database path line falls back to
            // a "Not saved!" text when dbPath is null.
            report.AppendLine("Exported:                               " + DateTime.Now.ToString());
            if (dbPath != null)
                report.AppendLine("Database file:                          " + dbPath);
            else
                report.AppendLine("Database file:                          Not saved!");
            report.AppendLine();
            report.AppendLine("Life cycle ID:                          " + db.lifeCycleId.ToString());

            // A last-export value of 0 means no binary export has been recorded, so no time
            // conversion is attempted.
            if(db.lifeCycleLastBinExport == 0){
                report.AppendLine("Has Not Been Exported Yet");
            }
            else{
                report.AppendLine("Last Binary Export (UTC):               " + XTimeToString(db.lifeCycleLastBinExport));
            }
            
            report.AppendLine("Configuration Tool Version:             " + TOOL_VERSION);
            report.AppendLine("Binary file version:                    " + CONFIG_FILE_VERSION.ToString());
            report.AppendLine();
            report.AppendLine(H_BAR);
            report.AppendLine();
            report.AppendLine("DEVICE SUMMARY");
            report.AppendLine("   Profibus devices:                    " + db.PBdevices.Count);
            report.AppendLine("   Profinet devices:                    " + db.PNdevices.Count);
            report.AppendLine("   EtherNet/IP devices:                 " + db.EIPdevices.Count);
            report.AppendLine("   Modbus/TCP devices:                  " + db.MBdevices.Count);
            report.AppendLine("   EtherCAT devices:                    " + db.ECATdevices.Count);
            report.AppendLine("   POWERLINK devices:                   " + db.PLINKdevices.Count);
            report.AppendLine("   ------------------------");
            report.AppendLine("   TOTAL NUMBER OF DEVICES:             " + numDevices.ToString());
            report.AppendLine();
            report.AppendLine("DEVICE EXTENSION SUMMARY");
            report.AppendLine("   Profibus device extensions:          0");
            report.AppendLine("   Profinet device extensions:          0");
            report.AppendLine("   EtherNet/IP device extensions:       " + db.EIPexts.Count);
            report.AppendLine("   Modbus/TCP device extensions:        0");
            report.AppendLine("   EtherCAT device extensions:          0");
            report.AppendLine("   POWERLINK device extensions:         0");
            report.AppendLine("   ------------------------");
            report.AppendLine("   TOTAL NUMBER OF DEVICE EXTENSIONS:   " + numDevExts.ToString());
            report.AppendLine();
            report.AppendLine("ITEM SUMMARY");
            report.AppendLine("   Profibus items:                      " + db.PBitems.Count);
            report.AppendLine("   Profinet items:                      " + db.PNitems.Count);
            report.AppendLine("   EtherNet/IP items:                   " + db.EIPitems.Count);
            report.AppendLine("   Modbus/TCP items:                    " + db.MBitems.Count);
            report.AppendLine("   EtherCAT items:                      " + db.ECATitems.Count);
            report.AppendLine("   POWERLINK items:                     " + db.PLINKitems.Count);
            report.AppendLine("   ------------------------");
            report.AppendLine("   TOTAL NUMBER OF ITEMS:               " + numItems.ToString());
            report.AppendLine();
            report.AppendLine("BASKET SUMMARY");
            report.AppendLine("   Profibus baskets:                    " + db.PBbaskets.Count);
            report.AppendLine("   Profinet baskets:                    " + db.PNbaskets.Count);
            report.AppendLine("   EtherNet/IP baskets:                 " + db.EIPbaskets.Count);
            report.AppendLine("   Modbus/TCP baskets:                  " + db.MBbaskets.Count);
            report.AppendLine("   EtherCAT baskets:                    " + db.ECATbaskets.Count);
            report.AppendLine("   POWERLINK baskets:                   " + db.PLINKbaskets.Count);
            report.AppendLine("   ------------------------");
            report.AppendLine("   TOTAL NUMBER OF BASKETS:             " + numBaskets.ToString());
            report.AppendLine(H_BAR);
            report.AppendLine();
            // Each detail section, with its header and closing bar, is written only when its list
            // is non-empty. Each entry's text comes from the matching Build…String helper,
            // followed by a blank line.
            if (db.PBdevices.Count > 0)
            {
                report.AppendLine("------------------------- PROFIBUS DEVICES -------------------------");
                foreach (var dev in db.PBdevices)
                {
                    report.Append(BuildPBdeviceString(dev));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.PNdevices.Count > 0)
            {
                report.AppendLine("------------------------- PROFINET DEVICES -------------------------");
                foreach (var dev in db.PNdevices)
                {
                    report.Append(BuildPNdeviceString(dev));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.EIPdevices.Count > 0)
            {
                report.AppendLine("----------------------- ETHERNET/IP DEVICES ------------------------");
                foreach (var dev in db.EIPdevices)
                {
                    report.Append(BuildEIPdeviceString(dev));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.MBdevices.Count > 0)
            {
                report.AppendLine("------------------------ MODBUS/TCP DEVICES ------------------------");
                foreach (var dev in db.MBdevices)
                {
                    report.Append(BuildMBdeviceString(dev));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.ECATdevices.Count > 0)
            {
                report.AppendLine("------------------------ ETHERCAT DEVICES --------------------------");
                // Devices are paired with configuration blocks by position. Only the shorter of
                // the two lists sets how many devices are listed. For example, 3 devices with 2
                // configs print just the first two devices.
                for (int i = 0; i < Math.Min(db.ECATdevices.Count, db.ECATdeviceConfig.Count); i++)
                {
                    report.Append(BuildECATdeviceString(db.ECATdevices[i], db.ECATdeviceConfig[i]));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.PLINKdevices.Count > 0)
            {
                report.AppendLine("------------------------ POWERLINK DEVICES --------------------------");
                foreach (var dev in db.PLINKdevices)
                {
                    report.Append(BuildPLINKdeviceString(dev));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.PBitems.Count > 0)
            {
                report.AppendLine("-------------------------- PROFIBUS ITEMS --------------------------");
                foreach (var item in db.PBitems)
                {
                    {
                        // Dispatch compares exact runtime types. An item whose type is none of the
                        // four listed, including a subclass of one of them, adds nothing to the
                        // report.
                        if (item.GetType() == typeof(PBitemCyclic))
                        {
                            report.Append(BuildPBitemCyclicString((PBitemCyclic)item));
                            report.AppendLine();
                        }
                        else if (item.GetType() == typeof(PBitemAcyclic))
                        {
                            report.Append(BuildPBitemAcyclicString((PBitemAcyclic)item));
                            report.AppendLine();
                        }
                        else if (item.GetType() == typeof(PBitemSerial))
                        {
                            report.Append(BuildPBitemSerialString((PBitemSerial)item));
                            report.AppendLine();
                        }
                        else if (item.GetType() == typeof(PBitemAlarm))
                        {
                            report.Append(BuildPBitemAlarmString((PBitemAlarm)item));
                            report.AppendLine();
                        }
                    }
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.PNitems.Count > 0)
            {
                report.AppendLine("-------------------------- PROFINET ITEMS --------------------------");
                foreach (var item in db.PNitems)
                {
                    {
                        // Only the exact cyclic and acyclic Profinet item types are written. Any
                        // other item type in the list is passed over.
                        if (item.GetType() == typeof(PNitemCyclic))
                        {
                            report.Append(BuildPNitemCyclicString((PNitemCyclic)item));
                            report.AppendLine();
                        }
                        else if (item.GetType() == typeof(PNitemAcyclic))
                        {
                            report.Append(BuildPNitemAcyclicString((PNitemAcyclic)item));
                            report.AppendLine();
                        }
                    }
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.EIPitems.Count > 0)
            {
                report.AppendLine("------------------------ ETHERNET/IP ITEMS -------------------------");
                foreach (var item in db.EIPitems)
                {
                    {
                        report.Append(BuildEIPitemString(item));
                        report.AppendLine();
                    }
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.MBitems.Count > 0)
            {
                report.AppendLine("------------------------- MODBUS/TCP ITEMS -------------------------");
                foreach (var item in db.MBitems)
                {
                    {
                        report.Append(BuildMBitemString(item));
                        report.AppendLine();
                    }
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.ECATitems.Count > 0)
            {
                report.AppendLine("------------------------- ETHERCAT ITEMS ---------------------------");
                foreach (var item in db.ECATitems)
                {
                    {
                        report.Append(BuildECATitemString(item));
                        report.AppendLine();
                    }
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.PLINKitems.Count > 0)
            {
                report.AppendLine("------------------------- POWERLINK ITEMS ---------------------------");
                foreach (var item in db.PLINKitems)
                {
                    {
                        report.Append(BuildPLINKitemString(item));
                        report.AppendLine();
                    }
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.PBbaskets.Count > 0)
            {
                report.AppendLine("------------------------- PROFIBUS BASKETS -------------------------");
                foreach (var b in db.PBbaskets)
                {
                    // Baskets of every protocol share one formatter, which is told the protocol so
                    // it can render each basket for that bus.
                    report.Append(BuildBasketString(b, ProtocolType.Profibus));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.PNbaskets.Count > 0)
            {
                report.AppendLine("------------------------- PROFINET BASKETS -------------------------");
                foreach (var b in db.PNbaskets)
                {
                    report.Append(BuildBasketString(b, ProtocolType.Profinet));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.EIPbaskets.Count > 0)
            {
                report.AppendLine("----------------------- ETHERNET/IP BASKETS ------------------------");
                foreach (var b in db.EIPbaskets)
                {
                    report.Append(BuildBasketString(b, ProtocolType.EtherNetIP));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.MBbaskets.Count > 0)
            {
                report.AppendLine("------------------------ MODBUS/TCP BASKETS ------------------------");
                foreach (var b in db.MBbaskets)
                {
                    report.Append(BuildBasketString(b, ProtocolType.ModbusTCP));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.ECATbaskets.Count > 0)
            {
                report.AppendLine("------------------------ ETHERCAT BASKETS --------------------------");
                foreach (var b in db.ECATbaskets)
                {
                    report.Append(BuildBasketString(b, ProtocolType.EtherCAT));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }

            if (db.PLINKbaskets.Count > 0)
            {
                report.AppendLine("------------------------ POWERLINK BASKETS --------------------------");
                foreach (var b in db.PLINKbaskets)
                {
                    report.Append(BuildBasketString(b, ProtocolType.POWERLINK));
                    report.AppendLine();
                }
                report.AppendLine(STAR_BAR);
                report.AppendLine();
            }


            // The whole report is built in memory first, then written in a single pass. An
            // existing file is replaced.
            using (StreamWriter writer = new StreamWriter(file))
            {
                writer.Write(report.ToString());
            }

            // Returns the full path the report was written to.
            return file;
        }
    }
}

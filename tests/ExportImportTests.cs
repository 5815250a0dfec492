/*
 * Round-trips a fully populated database through each export format and back through the binary
 * importer, and runs the command-line export. BuildDatabase resets the shared counter and fills
 * one record of each kind with distinct values through Fill, so two builds give equal databases.
 * Export calls a MainForm generator by reflection. Import turns the produced file into a binary
 * image and loads it, naming which side wins when IDs clash. The tests compare whole databases
 * with Database.Equals, check whose values survive a clash, refuse a bad header and look for the
 * three files a mono run writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    public class ExportImportTests
    {
        /// <summary>
        /// Shared by every Fill call. BuildDatabase sets it back to 0, which is what makes two
        /// built databases hold the same values.
        /// </summary>
        static int counter;

        // Gives a record's numbers and strings their own values; IDs, kind codes, display formats
        // and the EtherCAT profile (none of which the image holds as such) are left alone.
        static T Fill<T>(T record)
        {
            string[] keep = { "deviceID", "itemID", "type", "deviceProfile", "extID" };
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !keep.Contains(f.Name)))
            {
                // n runs from 2 to 201 and changes on every field. The first field gets ++counter
                // = 1, so n = 3, and counter 200 gives n = 2.
                int n = ++counter % 200 + 2;
                // Strings become "s" followed by n, for example "s3".
                if (f.FieldType == typeof(string)) f.SetValue(record, "s" + n);
                else if (f.FieldType == typeof(byte) || f.FieldType == typeof(ushort) || f.FieldType == typeof(uint) || f.FieldType == typeof(int))
                    f.SetValue(record, Convert.ChangeType(n, f.FieldType));
                else if (f.FieldType == typeof(byte[]) || f.FieldType == typeof(ushort[]))
                {
                    // Arrays are written in place, with element i getting n + i, so the field must
                    // already hold an array. Fields of any other type keep their values.
                    Array a = (Array)f.GetValue(record);
                    for (int i = 0; i < a.Length; i++) a.SetValue(Convert.ChangeType(n + i, f.FieldType.GetElementType()), i);
                }
            }
            return record;
        }

        static Basket MakeBasket(uint id, uint deviceID, params uint[] itemIDs)
        {
            Basket b = new Basket { basketID = id, deviceID = deviceID };
            foreach (uint i in itemIDs)
                b.items.Add(new Basket.BasketCase { itemID = i, itemLocation = (ushort)(i + 1), infoA = 0x01020304 + i, infoB = 0xA0B0C0D0 + i });
            return b;
        }

        // A device, items and a basket of every protocol, and an EtherNet/IP object extension.
        static Database BuildDatabase()
        {
            counter = 0;
            Database db = new Database();
            db.PBdevices.Add(Fill(new PBdevice { deviceID = 2 }));
            db.PNdevices.Add(Fill(new PNdevice { deviceID = 3 }));
            // extID 9 links this device to the extension built below with the same ID.
            db.EIPdevices.Add(Fill(new EIPdevice { deviceID = 4, extID = 9 }));
            db.MBdevices.Add(Fill(new MBdevice { deviceID = 5 }));
            db.ECATdevices.Add(Fill(new ECATdevice { deviceID = 6 }));
            ECATdeviceProfileCongfiguration conf = new ECATdeviceProfileCongfiguration();
            // Sets one byte so the profile table cannot pass the round trip by coming back with
            // only its initial contents.
            conf.config[31][7] = 0x5A;
            db.ECATdeviceConfig.Add(conf);
            db.PLINKdevices.Add(Fill(new PLINKdevice { deviceID = 7 }));

            db.PBitems.Add(Fill(new PBitemCyclic { itemID = 11 }));
            db.PBitems.Add(Fill(new PBitemAcyclic { itemID = 12 }));
            db.PBitems.Add(Fill(new PBitemSerial { itemID = 13 }));
            db.PBitems.Add(Fill(new PBitemAlarm { itemID = 14 }));
            db.PNitems.Add(Fill(new PNitemCyclic { itemID = 15 }));
            db.PNitems.Add(Fill(new PNitemAcyclic { itemID = 16 }));
            db.EIPitems.Add(Fill(new EIPitem { itemID = 17 }));
            db.MBitems.Add(Fill(new MBitem { itemID = 18 }));
            // This item is filled by hand instead of through Fill, with each length matching its
            // string: itemInfo "12" has length 2 and name "abc" has length 3. objSubindexLen
            // 0x0101 goes with the two subindexes set below.
            ECATitem ecat = new ECATitem { itemID = 19, datatype = 1, index = 0x2001, objName = "InOut", objNameLen = 0x0302, objSubindexLen = 0x0101 };
            ecat.subindex[0] = new SubindexDesc { dataType = 6, arrLen = 0, accessFlags = 0x47, itemInfoLen = 2, itemInfo = "12", nameLen = 3, name = "abc" };
            ecat.subindex[1] = new SubindexDesc { dataType = 7, arrLen = 2, accessFlags = 0x3F, itemInfoLen = 1, itemInfo = "0", nameLen = 0, name = "" };
            db.ECATitems.Add(ecat);
            // type is in Fill's keep list, so the 1 set here survives.
            db.PLINKitems.Add(Fill(new PLINKitem { itemID = 20, type = 1 }));

            // Each basket refers to the device and items of its own protocol, and the POWERLINK
            // basket has no items at all.
            db.PBbaskets.Add(MakeBasket(21, 2, 11, 12, 13, 14));
            db.PNbaskets.Add(MakeBasket(22, 3, 15, 16));
            db.EIPbaskets.Add(MakeBasket(23, 4, 17));
            db.MBbaskets.Add(MakeBasket(24, 5, 18));
            db.ECATbaskets.Add(MakeBasket(25, 6, 19));
            db.PLINKbaskets.Add(MakeBasket(26, 7));

            // The extension has one entry in each of its lists and is linked to the device through
            // extID 9.
            EipObjectExtension ext = new EipObjectExtension { extID = 9, type = 1, paramObjEnabled = true };
            ext.VSobjs.Add(0x64);
            ext.instExts.Add(new EipObjectExtension.EipInstExtDesc(0x01, 1, 0x4B));
            ext.instExts[0].services.Add(0x4C);
            ext.attribExts.Add(new EipObjectExtension.EipAttribExtDesc(0x01, 1, 1, 0x10));
            ext.newAttribs.Add(new EipObjectExtension.EipAttribExtDesc(0x01, 1, 200, 0x0E));
            db.EIPexts.Add(ext);
            return db;
        }

        static MainForm FormWith(Database db)
        {
            MainForm form = new MainForm();
            // The flag is set directly rather than through the permissions check.
            form.objectExtensionsEnabled = true;
            form.db = db;
            return form;
        }

        // Exports in command-line mode; the returned temporary file is the caller's.
        static string Export(MainForm form, string generator, Database db)
        {
            return (string)TestSupport.Call(form, generator, true, db);
        }

        static bool Import(MainForm form, string converter, string file, string winner)
        {
            // The converter returns the path of a binary image made from the file. Only that image
            // is deleted here; the exported file remains the caller's to delete.
            string image = (string)TestSupport.Call(form, converter, file);
            // DuplicateFightWinner is looked up by name and winner is parsed into it, so callers
            // pass "Database" or "ConfigFile".
            Type w = typeof(MainForm).GetNestedType("DuplicateFightWinner");
            bool imported = (bool)TestSupport.Call(form, "ImportBinaryConfigFile", image, Enum.Parse(w, winner));
            File.Delete(image);
            return imported;
        }

        [Fact]
        public void EveryFormatImportsBackTheSameRecords()
        {
            Database original = BuildDatabase();
            MainForm form = FormWith(original);

            // Each pair names a generator and the converter that reads its output back into a
            // binary image.
            foreach (var export in new[] { new[] { "GenerateBinaryConfigFile", "CopyBinaryConfigFile" },
                new[] { "GenerateLoadFile", "ConvertLoadFileToBinaryConfig" }, new[] { "GenerateElfFile", "ConvertElfFileToBinaryConfig" } })
            {
                string file = Export(form, export[0], original);
                // The import goes into an empty database, so any record the format loses or
                // changes makes Equals fail.
                form.db = new Database();
                Assert.True(Import(form, export[1], file, "ConfigFile"));
                Assert.True(form.db.Equals(original), export[0] + " did not import back");
                File.Delete(file);
                // The original is restored so the next generator exports the full database.
                form.db = original;
            }
            // Exporting set lifeCycleLastBinExport on the exported database.
            Assert.NotEqual(0u, original.lifeCycleLastBinExport);

            // The S-records hold the same image.
            string srec = Export(form, "GenerateSRECfile", original);
            string back = Path.GetTempFileName();
            // objcopy must be on the path. It turns the S-records back into raw bytes in back,
            // which are then compared byte for byte with a freshly exported binary image.
            Process.Start(new ProcessStartInfo("objcopy", "-I srec -O binary " + srec + " " + back) { UseShellExecute = false }).WaitForExit();
            string image = Export(form, "GenerateBinaryConfigFile", original);
            Assert.Equal(File.ReadAllBytes(image), File.ReadAllBytes(back));
            File.Delete(image);
        }

        [Fact]
        public void ClashingIDsKeepTheWinnersObject()
        {
            MainForm form = FormWith(BuildDatabase());
            // One image serves both passes. CopyBinaryConfigFile must give Import a separate file,
            // because Import deletes whatever the converter returns.
            string image = Export(form, "GenerateBinaryConfigFile", form.db);

            foreach (string winner in new[] { "Database", "ConfigFile" })
            {
                // A second build holds the same IDs and values as the image, apart from the three
                // fields changed below, so every record clashes.
                Database db = BuildDatabase();
                db.PBdevices[0].vendorName = "in the database";
                db.ECATdevices[0].deviceName = "in the database";
                db.ECATdeviceConfig[0].config[0][0] = 0x77;
                form.db = db;
                Assert.True(Import(form, "CopyBinaryConfigFile", image, winner));
                bool databaseWins = winner == "Database";
                // Single shows the clash replaced the device instead of adding a second one. The
                // changed text survives only when the database wins.
                Assert.Equal(databaseWins, form.db.PBdevices.Single().vendorName == "in the database");
                Assert.Equal(databaseWins, form.db.ECATdevices.Single().deviceName == "in the database");
                Assert.Equal(databaseWins, form.db.ECATdeviceConfig.Single().config[0][0] == 0x77);
                // Items clash too and are not duplicated: there are four Profibus items before and
                // after the import.
                Assert.Equal(4, form.db.PBitems.Count);
            }
            File.Delete(image);
        }

        [Fact]
        public void WrongMagicNumberIsRefused()
        {
            MainForm form = FormWith(new Database());
            string file = Path.GetTempFileName();
            // Twelve bytes whose first four are not the magic number the importer expects.
            File.WriteAllBytes(file, new byte[] { 0xF6, 0x4C, 0xA5, 0xF1, 0, 0, 0, 0, 0, 0, 0, 0 });
            bool imported = true;
            // imported starts true, so the assertion passes only if Import ran and returned false.
            // The error box is answered OK.
            TestSupport.AnswerMessageBoxes(() => imported = Import(form, "CopyBinaryConfigFile", file, "ConfigFile"), System.Windows.Forms.DialogResult.OK);
            Assert.False(imported);
        }

        [Fact]
        public void CommandLineWritesElfLoadAndSrec()
        {
            // A fresh directory ensures any output files found there come from this run.
            string dir = Path.Combine(Path.GetTempPath(), "cli" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Database db = BuildDatabase();
            // The extension is removed and the device unlinked with NO_EXT_LINKED together, so no
            // device refers to a missing extension.
            db.EIPexts.Clear();
            db.EIPdevices[0].extID = EIPdevice.NO_EXT_LINKED;
            using (StreamWriter w = new StreamWriter(Path.Combine(dir, "some.xml")))
                new XmlSerializer(typeof(Database)).Serialize(w, db);

            // CodeBase gives the path of the program's own assembly, which mono runs with the XML
            // file name taken relative to dir.
            string exe = new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" some.xml") { UseShellExecute = false, WorkingDirectory = dir };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";     // as the README runs it
            Process cli = Process.Start(info);
            // The run gets up to two minutes, and a nonzero exit code fails the test.
            Assert.True(cli.WaitForExit(120000));
            Assert.Equal(0, cli.ExitCode);
            // Each output file takes the XML file's base name.
            Assert.True(File.Exists(Path.Combine(dir, "some.elf")) && File.Exists(Path.Combine(dir, "some.load")) && File.Exists(Path.Combine(dir, "some.srec")));
        }
    }
}

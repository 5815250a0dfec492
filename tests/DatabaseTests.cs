/*
 * Builds a Database that holds every kind of device, item, basket and extension record, plus the
 * default records, and gives their fields distinct values through reflection. It then checks two
 * things: an XmlSerializer round trip gives back an equal database, and Database.Equals notices
 * one changed field or items of another type at the same index. BuildDatabase resets the shared
 * counter, so two builds give field-for-field equal databases, and the inequality tests depend on
 * that.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Numbers the fields across one whole build; it is static and is reset by each
        /// BuildDatabase call.
        /// </summary>
        static int counter;

        // Gives every public scalar, string, display format and byte/ushort array field of a
        // record its own non-default value, so a field that is lost on the way shows up.
        static T Fill<T>(T record)
        {
            // Only public instance fields are set. Properties, lists and struct arrays such as
            // subindex are left to BuildDatabase.
            foreach (FieldInfo f in record.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // The counter starts at 0, so the first field gets 3. Values run from 2 to 201, so
                // they fit in a byte and never equal the 0 and 1 used for defaults, false and
                // true; for example, counter 200 wraps back to 2.
                int n = ++counter % 200 + 2;
                Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(record, "s" + n);
                else if (t == typeof(bool)) f.SetValue(record, true);
                else if (t.IsEnum) f.SetValue(record, Enum.ToObject(t, 1));
                else if (t == typeof(byte) || t == typeof(ushort) || t == typeof(uint) || t == typeof(int))
                    f.SetValue(record, Convert.ChangeType(n, t));
                else if (t == typeof(byte[]) || t == typeof(ushort[]))
                {
                    // Arrays are filled in place, at the length the record already created, with
                    // element i set to n + i.
                    Array a = (Array)f.GetValue(record);
                    for (int i = 0; i < a.Length; i++) a.SetValue(Convert.ChangeType(n + i, t.GetElementType()), i);
                }
            }
            return record;
        }

        static Database BuildDatabase()
        {
            counter = 0;
            Database db = new Database();
            // Every Database field whose name starts with "def" is a default record, and Fill
            // changes that object in place.
            foreach (FieldInfo f in typeof(Database).GetFields().Where(f => f.Name.StartsWith("def")))
                Fill(f.GetValue(db));

            db.PBdevices.Add(Fill(new PBdevice()));
            db.PNdevices.Add(Fill(new PNdevice()));
            db.EIPdevices.Add(Fill(new EIPdevice()));
            db.MBdevices.Add(Fill(new MBdevice()));
            db.ECATdevices.Add(Fill(new ECATdevice()));
            ECATdeviceProfileCongfiguration conf = new ECATdeviceProfileCongfiguration();
            // Fill handles only flat byte and ushort arrays, so one entry deep in the nested
            // configuration is set by hand for the round trip to carry.
            conf.config[31][7] = 0x5A;
            db.ECATdeviceConfig.Add(conf);
            db.PLINKdevices.Add(Fill(new PLINKdevice()));

            db.PBitems.Add(Fill(new PBitemCyclic()));
            db.PBitems.Add(Fill(new PBitemAcyclic()));
            db.PBitems.Add(Fill(new PBitemSerial()));
            db.PBitems.Add(Fill(new PBitemAlarm()));
            db.PNitems.Add(Fill(new PNitemCyclic()));
            db.PNitems.Add(Fill(new PNitemAcyclic()));
            db.EIPitems.Add(Fill(new EIPitem()));
            db.MBitems.Add(Fill(new MBitem()));
            ECATitem ecatItem = Fill(new ECATitem());
            // SubindexDesc is a struct that Fill skips, so element 1 is set by hand, with each
            // length matching its string: 2 for "AB" and 4 for "Name".
            ecatItem.subindex[1] = new SubindexDesc { dataType = 6, arrLen = 2, accessFlags = 3, itemInfoLen = 2, itemInfo = "AB", nameLen = 4, name = "Name" };
            db.ECATitems.Add(ecatItem);
            db.PLINKitems.Add(Fill(new PLINKitem()));

            // Each protocol's basket list gets one filled basket holding one filled BasketCase.
            foreach (var baskets in new[] { db.PBbaskets, db.PNbaskets, db.EIPbaskets, db.MBbaskets, db.ECATbaskets, db.PLINKbaskets })
            {
                Basket basket = Fill(new Basket());
                basket.items.Add(Fill(new Basket.BasketCase()));
                baskets.Add(basket);
            }

            EipObjectExtension ext = Fill(new EipObjectExtension());
            // VSobjs is a list, which Fill does not touch, so it is given one entry by hand.
            ext.VSobjs.Add(0x64);
            db.EIPexts.Add(ext);
            return db;
        }

        [Fact]
        public void DatabaseWithEveryKindOfRecordSurvivesXmlRoundTrip()
        {
            Database db = BuildDatabase();
            XmlSerializer serializer = new XmlSerializer(typeof(Database));
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, db);

            Database loaded = (Database)serializer.Deserialize(new StringReader(xml.ToString()));

            // Equals must compare field by field, because the loaded database is a separate object
            // graph.
            Assert.True(db.Equals(loaded));
        }

        [Fact]
        public void ChangedFieldMakesDatabasesUnequal()
        {
            Database db = BuildDatabase();
            // Two builds are equal because the counter restarts, which makes the later
            // inequalities come from the single change alone.
            Assert.True(db.Equals(BuildDatabase()));

            // configBytes[11] was filled with n + 11, and raising it by one is the only
            // difference.
            Database other = BuildDatabase();
            ((PBitemCyclic)other.PBitems[0]).configBytes[11]++;
            Assert.False(db.Equals(other));

            other = BuildDatabase();
            // Appends to one string field, so the string comparison is tested.
            other.PNdevices[0].port2InterfaceDesc += "x";
            Assert.False(db.Equals(other));

            // Only the display format enum of one field changes.
            other = BuildDatabase();
            ((PNitemAcyclic)other.PNitems[1]).outputSizeDF = DisplayFormat.Decimal;
            Assert.False(db.Equals(other));
        }

        [Fact]
        public void ItemsOfAnotherTypeAtTheSameIndexMakeDatabasesUnequal()
        {
            Database db = BuildDatabase();
            Database other = BuildDatabase();
            // List.Reverse works in place, so index 0 now holds the alarm item where the cyclic
            // one was, even though the same four records are present.
            other.PBitems.Reverse();
            Assert.False(db.Equals(other));

            other = BuildDatabase();
            // The two Profinet items swap, so each index holds the other item type.
            other.PNitems.Reverse();
            Assert.False(db.Equals(other));
        }
    }
}

//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Database holds one default template per device and item kind, plus the record lists, baskets
    /// and EIP extension data for each fieldbus. Equals compares two databases member by member.
    /// </summary>
    public class Database
    {
        /// <summary>
        /// Equals compares this string, so databases with different version strings are never
        /// equal.
        /// </summary>
        public string DBversion = "v1.8.0";

        /// <summary>
        /// Each new Database gets a fresh Guid here. Equals compares neither lifeCycleId nor
        /// lifeCycleLastBinExport, so two databases differing only in these two fields still
        /// compare equal.
        /// </summary>
        public Guid lifeCycleId = Guid.NewGuid();
        public UInt32 lifeCycleLastBinExport = 0;

        /// <summary>
        /// These default objects are built by each type's parameterless constructor. Equals
        /// compares every one of them with the matching field of the other database.
        /// </summary>
        public PBdevice defPBdev = new PBdevice();
        public PNdevice defPNdev = new PNdevice();
        public EIPdevice defEIPdev = new EIPdevice();
        public MBdevice defMBdev = new MBdevice();
        public ECATdevice defECATdev = new ECATdevice();
        public ECATdeviceProfileCongfiguration defECATdevProfConf = new ECATdeviceProfileCongfiguration();
        public PLINKdevice defPLINKdev = new PLINKdevice();
        public PBitemCyclic defCycPBitem = new PBitemCyclic();
        public PBitemAcyclic defAcycPBitem = new PBitemAcyclic();
        public PBitemSerial defSerPBitem = new PBitemSerial();
        public PBitemAlarm defAlaPBitem = new PBitemAlarm();
        public PNitemCyclic defCycPNitem = new PNitemCyclic();
        public PNitemAcyclic defAcycPNitem = new PNitemAcyclic();
        public EIPitem defEIPitem = new EIPitem();
        public MBitem defMBitem = new MBitem();
        public ECATitem defECATitem = new ECATitem();
        public PLINKitem defPLINKitem = new PLINKitem();

        #region Record Lists
        /// <summary>
        /// The record lists are compared element by element at the same index. Reordering a list
        /// makes two databases unequal even when the contents match.
        /// </summary>
        public List<PBdevice> PBdevices = new List<PBdevice>();
        public List<PNdevice> PNdevices = new List<PNdevice>();
        public List<EIPdevice> EIPdevices = new List<EIPdevice>();
        public List<MBdevice> MBdevices = new List<MBdevice>();
        public List<ECATdevice> ECATdevices = new List<ECATdevice>();
        public List<ECATdeviceProfileCongfiguration> ECATdeviceConfig = new List<ECATdeviceProfileCongfiguration>();
        public List<PLINKdevice> PLINKdevices = new List<PLINKdevice>();

        public List<PBitem> PBitems = new List<PBitem>();
        public List<PNitem> PNitems = new List<PNitem>();
        public List<EIPitem> EIPitems = new List<EIPitem>();
        public List<MBitem> MBitems = new List<MBitem>();
        public List<ECATitem> ECATitems = new List<ECATitem>();
        public List<PLINKitem> PLINKitems = new List<PLINKitem>();

        /// <summary>
        /// There is one basket list per fieldbus. Each Basket is compared through Basket.Equals,
        /// which is itself order-sensitive over its items.
        /// </summary>
        public List<Basket> PBbaskets = new List<Basket>();
        public List<Basket> PNbaskets = new List<Basket>();
        public List<Basket> EIPbaskets = new List<Basket>();
        public List<Basket> MBbaskets = new List<Basket>();
        public List<Basket> ECATbaskets = new List<Basket>();
        public List<Basket> PLINKbaskets = new List<Basket>();

        public List<EIPextensionData> EIPexts = new List<EIPextensionData>();

        /// <summary>
        /// XmlIgnore makes XmlSerializer skip this list, so it is neither written nor read with the
        /// database. Equals does not compare it either.
        /// </summary>
        [XmlIgnore]
        public List<ECATitem> internalECATitems = new List<ECATitem>();

        #endregion

        #region Public methods

        /// <summary>
        /// The checks run in a fixed order: null, version, templates, list counts, then
        /// element-wise comparison. The method returns false at the first difference.
        /// </summary>
        public bool Equals(Database db)
        {
            if (db == null) return false;

            //Ensure each component is correct
            if (this.DBversion != db.DBversion) return false;
            // Each template is compared through its own type's Equals overload, so what counts as
            // equal for a template is decided by that type.
            if (!this.defPBdev.Equals(db.defPBdev)
                || !this.defPNdev.Equals(db.defPNdev)
                || !this.defEIPdev.Equals(db.defEIPdev)
                || !this.defMBdev.Equals(db.defMBdev)
                || !this.defECATdev.Equals(db.defECATdev)
                || !this.defECATdevProfConf.Equals(db.defECATdevProfConf)
                || !this.defPLINKdev.Equals(db.defPLINKdev)
                || !this.defCycPBitem.Equals(db.defCycPBitem) || !this.defAcycPBitem.Equals(db.defAcycPBitem)
                || !this.defSerPBitem.Equals(db.defSerPBitem) || !this.defAlaPBitem.Equals(db.defAlaPBitem)
                || !this.defCycPNitem.Equals(db.defCycPNitem) || !this.defAcycPNitem.Equals(db.defAcycPNitem)
                || !this.defEIPitem.Equals(db.defEIPitem)
                || !this.defMBitem.Equals(db.defMBitem)
                || !this.defECATitem.Equals(db.defECATitem)
                || !this.defPLINKitem.Equals(db.defPLINKitem))
            {
                // Template differences are rejected here, before any list is walked.
                return false;
            }

            //Ensure that database sizes are equal
            if (this.PBdevices.Count != db.PBdevices.Count
                || this.PNdevices.Count != db.PNdevices.Count
                || this.EIPdevices.Count != db.EIPdevices.Count
                || this.MBdevices.Count != db.MBdevices.Count
                || this.ECATdevices.Count != db.ECATdevices.Count
                || this.ECATdeviceConfig.Count != db.ECATdeviceConfig.Count
                || this.PLINKdevices.Count != db.PLINKdevices.Count
                || this.PBitems.Count != db.PBitems.Count
                || this.PNitems.Count != db.PNitems.Count
                || this.EIPitems.Count != db.EIPitems.Count
                || this.MBitems.Count != db.MBitems.Count
                || this.ECATitems.Count != db.ECATitems.Count
                || this.PLINKitems.Count != db.PLINKitems.Count
                || this.PBbaskets.Count != db.PBbaskets.Count
                || this.PNbaskets.Count != db.PNbaskets.Count
                || this.EIPbaskets.Count != db.EIPbaskets.Count
                || this.MBbaskets.Count != db.MBbaskets.Count
                || this.ECATbaskets.Count != db.ECATbaskets.Count
                || this.PLINKbaskets.Count != db.PLINKbaskets.Count
                || this.EIPexts.Count != db.EIPexts.Count)
            {
                // All counts have now matched. This is what lets the loops below index db's lists
                // with the same i without going out of range.
                return false;
            }

            //check all device configurations
            for (int i = 0; i < this.PBdevices.Count; i++)
            {
                // Element i of this list is compared with element i of the same list in db.
                if (!this.PBdevices[i].Equals(db.PBdevices[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.PNdevices.Count; i++)
            {
                if (!this.PNdevices[i].Equals(db.PNdevices[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.EIPdevices.Count; i++)
            {
                if (!this.EIPdevices[i].Equals(db.EIPdevices[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.MBdevices.Count; i++)
            {
                if (!this.MBdevices[i].Equals(db.MBdevices[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.ECATdevices.Count; i++)
            {
                if (!this.ECATdevices[i].Equals(db.ECATdevices[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.ECATdeviceConfig.Count; i++)
            {
                if (!this.ECATdeviceConfig[i].Equals(db.ECATdeviceConfig[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.PLINKdevices.Count; i++)
            {
                if (!this.PLINKdevices[i].Equals(db.PLINKdevices[i]))
                {
                    return false;
                }
            }
            // Extension entries are accepted only when their exact runtime type is
            // EipObjectExtension; any other type on this side returns false.
            for (int i = 0; i < this.EIPexts.Count; i++)
            {
                if (this.EIPexts[i].GetType() == typeof(EipObjectExtension))
                {
                    // The db element is cast directly rather than with as. If it is not an
                    // EipObjectExtension, the cast throws InvalidCastException instead of
                    // returning false.
                    if (!((EipObjectExtension)this.EIPexts[i]).Equals((EipObjectExtension)db.EIPexts[i]))
                    {
                        return false;
                    }
                }
                else return false;
            }

            //check all IOitems
            for (int i = 0; i < this.PBitems.Count; i++)
            {
                // Dispatch is on the exact runtime type via GetType, so a subclass of these types
                // falls through to the final else and returns false. The db side is taken as this
                // side's type, so a type mismatch at i gives null and the items are unequal.
                if (this.PBitems[i].GetType() == typeof(PBitemCyclic))
                {
                    if (!((PBitemCyclic)this.PBitems[i]).Equals(db.PBitems[i] as PBitemCyclic))
                    {
                        return false;
                    }
                }
                else if (this.PBitems[i].GetType() == typeof(PBitemAcyclic))
                {
                    if (!((PBitemAcyclic)this.PBitems[i]).Equals(db.PBitems[i] as PBitemAcyclic))
                    {
                        return false;
                    }
                }
                else if (this.PBitems[i].GetType() == typeof(PBitemSerial))
                {
                    if (!((PBitemSerial)this.PBitems[i]).Equals(db.PBitems[i] as PBitemSerial))
                    {
                        return false;
                    }
                }
                else if (this.PBitems[i].GetType() == typeof(PBitemAlarm))
                {
                    if (!((PBitemAlarm)this.PBitems[i]).Equals(db.PBitems[i] as PBitemAlarm))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Same exact-type dispatch as the PB items. A mismatched type on the db side makes them
            // unequal.
            for (int i = 0; i < this.PNitems.Count; i++)
            {
                if (this.PNitems[i].GetType() == typeof(PNitemCyclic))
                {
                    if (!((PNitemCyclic)this.PNitems[i]).Equals(db.PNitems[i] as PNitemCyclic))
                    {
                        return false;
                    }
                }
                else if (this.PNitems[i].GetType() == typeof(PNitemAcyclic))
                {
                    if (!((PNitemAcyclic)this.PNitems[i]).Equals(db.PNitems[i] as PNitemAcyclic))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // EIP, Modbus, EtherCAT and PLINK items have a single item type each, so they are
            // compared directly without type dispatch.
            for (int i = 0; i < this.EIPitems.Count; i++)
            {
                if (!this.EIPitems[i].Equals(db.EIPitems[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.MBitems.Count; i++)
            {
                if (!this.MBitems[i].Equals(db.MBitems[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.ECATitems.Count; i++)
            {
                if (!this.ECATitems[i].Equals(db.ECATitems[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.PLINKitems.Count; i++)
            {
                if (!this.PLINKitems[i].Equals(db.PLINKitems[i]))
                {
                    return false;
                }
            }

            //check all baskets
            for (int i = 0; i < this.PBbaskets.Count; i++)
            {
                // Baskets are compared through Basket.Equals, which checks ids, counts and each
                // entry's fields in order.
                if (!this.PBbaskets[i].Equals(db.PBbaskets[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.PNbaskets.Count; i++)
            {
                if (!this.PNbaskets[i].Equals(db.PNbaskets[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.EIPbaskets.Count; i++)
            {
                if (!this.EIPbaskets[i].Equals(db.EIPbaskets[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.MBbaskets.Count; i++)
            {
                if (!this.MBbaskets[i].Equals(db.MBbaskets[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.ECATbaskets.Count; i++)
            {
                if (!this.ECATbaskets[i].Equals(db.ECATbaskets[i]))
                {
                    return false;
                }
            }
            for (int i = 0; i < this.PLINKbaskets.Count; i++)
            {
                if (!this.PLINKbaskets[i].Equals(db.PLINKbaskets[i]))
                {
                    return false;
                }
            }

            // Reached only when every check above passed. Two databases whose lists are all empty
            // and whose templates match are equal.
            return true;
        }


        #endregion
    }
} //namespace
//  CLASSIFICATION: UNCLASSIFIED

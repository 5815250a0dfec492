//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Xml.Serialization;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Base of the four PROFIBUS item kinds held together in Database.PBitems. Each kind keeps its
    /// own itemID and type byte. XmlInclude lets XmlSerializer write and read the subclasses in
    /// the List&lt;PBitem&gt;.
    /// </summary>
    [XmlInclude(typeof(PBitemCyclic))]
    [XmlInclude(typeof(PBitemAcyclic))]
    [XmlInclude(typeof(PBitemSerial))]
    [XmlInclude(typeof(PBitemAlarm))]
    public class PBitem
    {
        /// <summary>
        /// The item kind. Its value is the index in the item form's type combo and the type byte
        /// each kind writes first in the export.
        /// </summary>
        public enum ItemType
        {
            Cyclic = 0,
            Acyclic = 1,
            Serial = 2,
            Alarm = 3
        }

        /// <summary>
        /// Each kind returns its own export size. Any other type throws ArgumentException.
        /// </summary>
        public virtual uint getConfigSize()
        {
            throw new ArgumentException("Cannot get Configuration size for unknown PBitem type", "this");
        }

        /// <summary>
        /// Orders items of all kinds by ascending itemID.
        /// </summary>
        public int CompareTo(PBitem item)
        {
            return getItemID(this).CompareTo(getItemID(item));
        }

        private static uint getItemID(PBitem item)
        {
            if (item.GetType() == typeof(PBitemCyclic))
                return ((PBitemCyclic)item).itemID;
            else if (item.GetType() == typeof(PBitemAcyclic))
                return ((PBitemAcyclic)item).itemID;
            else if (item.GetType() == typeof(PBitemSerial))
                return ((PBitemSerial)item).itemID;
            else if (item.GetType() == typeof(PBitemAlarm))
                return ((PBitemAlarm)item).itemID;
            else
                throw new ArgumentException("Unknown Profibus item type.");
        }
    }
} //namespace

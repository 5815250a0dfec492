//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Xml.Serialization;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Base of the two PROFINET item kinds held together in Database.PNitems. Each kind keeps its
    /// own itemID and type byte. XmlInclude lets XmlSerializer write and read the subclasses in
    /// the List&lt;PNitem&gt;.
    /// </summary>
    [XmlInclude(typeof(PNitemCyclic))]
    [XmlInclude(typeof(PNitemAcyclic))]
    public class PNitem
    {
        /// <summary>
        /// The item kind. Its value is the index in the item form's type combo and the type byte
        /// each kind writes first in the export.
        /// </summary>
        public enum ItemType
        {
            Cyclic = 0,
            Acyclic = 1
        }

        /// <summary>
        /// Each kind returns its own export size. Any other type throws ArgumentException.
        /// </summary>
        public virtual uint getConfigSize()
        {
            throw new ArgumentException("Cannot get Configuration size for unknown PNitem type", "this");
        }

        /// <summary>
        /// Orders items of both kinds by ascending itemID.
        /// </summary>
        public int CompareTo(PNitem item)
        {
            return getItemID(this).CompareTo(getItemID(item));
        }

        private static uint getItemID(PNitem item)
        {
            if (item.GetType() == typeof(PNitemCyclic))
                return ((PNitemCyclic)item).itemID;
            else if (item.GetType() == typeof(PNitemAcyclic))
                return ((PNitemAcyclic)item).itemID;
            else
                throw new ArgumentException("Unknown Profinet item type.");
        }
    }
} //namespace

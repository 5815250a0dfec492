//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Xml.Serialization;

namespace IoConfigurationUtil
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read EipObjectExtension elements held in the
    /// List&lt;EIPextensionData&gt; in Database.
    /// </summary>
    [XmlInclude(typeof(EipObjectExtension))]
    public class EIPextensionData
    {
        public const byte EIP_EXT_DATA_VERSION = 0;
        public enum ExtType
        {
            ObjectExtension = 0
        }
        /// <summary>
        /// Each struct is 18 bytes, and 4 bytes are added for version and type. Example: 3 structs
        /// give 4 + 54 = 58. Any type other than EipObjectExtension throws ArgumentException.
        /// </summary>
        public uint getConfigSize()
        {
            if (this.GetType() == typeof(EipObjectExtension))
            {
                int structBytes = ((EipObjectExtension)this).getStructCount() * (2+(4*4)); //2 bytes per assembly struct summed with 16 bytes per class mapping struct
                return (uint)(4 + structBytes); //uint for ext version and type
            }
            else throw new ArgumentException("Cannot get Configuration size for unknown EIPextensionData type", "this");
        }
    }
} //namespace
//  CLASSIFICATION: UNCLASSIFIED

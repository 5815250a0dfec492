/*
 * Holds per-module profile configuration as a fixed grid of 32 rows of 8 bytes, which
 * XmlSerializer writes as one hexBinary element per row. Both constructors allocate every row
 * first, so copying, clearing, loading and comparing all work in place on that grid.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace IoConfigurationUtil
{
    public class ECATdeviceProfileCongfiguration
    {
        public const int MAX_PROFILE_CONFIG_SIZE = 8;
        public const int MAX_NUMBER_OF_MODULES = 32;

        [XmlElement(DataType="hexBinary")]
        public byte[][] config = new byte[MAX_NUMBER_OF_MODULES][];

        public ECATdeviceProfileCongfiguration()
        {
            for( int i = 0; i < config.GetLength(0); i++ )
            {
              config[i] = new byte[MAX_PROFILE_CONFIG_SIZE];
            }
        }

        public ECATdeviceProfileCongfiguration(ECATdeviceProfileCongfiguration conf)
          : this()
        {
            // this() has already allocated every row, so the loop only fills bytes.
            for (int i = 0; i < MAX_NUMBER_OF_MODULES; i++)
            {
                for (int j = 0; j < MAX_PROFILE_CONFIG_SIZE; j++)
                {
                    config[i][j] = conf.config[i][j];
                }
            }
        }

        /// <summary>
        /// Clears ECATProfileData with in structure
        /// </summary>
        public void ClearProfileConfigurationData(int startIndex)
        {
            // Rows before startIndex are kept: startIndex 30 zeroes rows 30 and 31, and 32 or more
            // zeroes nothing.
            for (int i = startIndex; i < MAX_NUMBER_OF_MODULES; i++)
            {
                for (int j = 0; j < MAX_PROFILE_CONFIG_SIZE; j++)
                {
                    config[i][j] = 0;
                }
            }
        }

        public void LoadWith(ECATdeviceProfileCongfiguration devProfCfg)
        {
            // Copies byte by byte into the existing rows rather than taking the other object's
            // arrays, so the two never share a row.
            for (int i = 0; i < MAX_NUMBER_OF_MODULES; i++)
            {
                for (int j = 0; j < MAX_PROFILE_CONFIG_SIZE; j++)
                {
                    this.config[i][j] = devProfCfg.config[i][j];
                }
            }
        }

        public bool Equals(ECATdeviceProfileCongfiguration devProfCfg)
        {
            if (devProfCfg == null)
            {
                return false;
            }

            // Flattens each grid into one 256-byte sequence and compares the bytes in order.
            if (this.config.SelectMany(cfg => cfg).SequenceEqual(devProfCfg.config.SelectMany(cfg => cfg)))
            {
                return true;
            }
            return false;
        }
    }
}

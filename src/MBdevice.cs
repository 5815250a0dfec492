using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    //Represents a Modbus Device
    public class MBdevice
    {
        public const byte MB_DEVICE_VERSION = 1;
        public const int MAX_SLAVE_ID_LEN = 32;
        public const int MIN_KEEPALIVE_PERIOD = 1;
        public const int MIN_WATCHDOG_PERIOD = 1;

        public uint deviceID;               //numeric device ID for this device
        public int slaveIDlen;              //length of slaveID
        public byte slaveID;                // slave ID for the modbus network device
        public string addtnlData;           //additional info about this device. string length is enforced in the UI

        // keepalive message period in seconds
        public ushort keepalivePeriod;
        // watchdog timer timeout setting in seconds
        public ushort watchdogPeriod;

        //Display format for these numbers
        public DisplayFormat keepalivePeriodDF;
        public DisplayFormat watchdogPeriodDF;

        public MBdevice()//default ctor
        {
            deviceID = 1;
            slaveID = 0;    //default Modbus slave device slave ID
            addtnlData = "Device Info";
            // The length follows the default text, so "Device Info" (11 characters) gives 13; it
            // is not recomputed when addtnlData changes later.
            slaveIDlen = addtnlData.Length + 2;
            keepalivePeriod = 10;
            watchdogPeriod = 60;
            keepalivePeriodDF = DisplayFormat.Decimal;
            watchdogPeriodDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// Every field is copied, so the copy passes Equals against its source.
        /// </summary>
        public MBdevice(MBdevice dev) //copy 
        {
            deviceID = dev.deviceID;
            slaveID = dev.slaveID;
            addtnlData = dev.addtnlData;
            slaveIDlen = dev.slaveIDlen;
            keepalivePeriod = dev.keepalivePeriod;
            watchdogPeriod = dev.watchdogPeriod;
            keepalivePeriodDF = dev.keepalivePeriodDF;
            watchdogPeriodDF = dev.watchdogPeriodDF;
        }

        /// <summary>
        /// This is an overload, not an override of Object.Equals, so collections and object-typed
        /// comparisons still use reference equality.
        /// </summary>
        public Boolean Equals(MBdevice dev)
        {
            // A null argument is never equal.
            if (dev == null)
            {
                return false;
            }
            // Display formats count too, so two devices that differ only in how a period is shown
            // are unequal.
            if (this.deviceID == dev.deviceID &&
                this.slaveID == dev.slaveID &&
                this.addtnlData == dev.addtnlData &&
                this.slaveIDlen == dev.slaveIDlen &&
                this.keepalivePeriod == dev.keepalivePeriod &&
                this.watchdogPeriod == dev.watchdogPeriod &&
                this.keepalivePeriodDF == dev.keepalivePeriodDF &&
                this.watchdogPeriodDF == dev.watchdogPeriodDF)
            {
                return true;
            }
            else return false;
        }

        //returns total Modbus device data size
        public uint getConfigSize()
        {
            // Marshal.SizeOf on each ushort gives 2, so this returns 36 + 2 + 2 = 40;
            // changing either period's type changes the result.
            return (uint)(36 + Marshal.SizeOf(keepalivePeriod) + Marshal.SizeOf(watchdogPeriod));
        }
    }
}

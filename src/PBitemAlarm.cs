//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// A PROFIBUS alarm item. status selects alarm, status or extended diagnostics, and
    /// alarmType is read in the sense status gives it.
    /// </summary>
    public class PBitemAlarm : PBitem
    {
        public UInt32 itemID;
        public byte type;                       // Always ItemType.Alarm
        public byte status;                     // Type value
        public byte alarmType;                  // CI_AlarmType value
        public byte additionalAck;              // AdditionalAck value
        public byte diagnosticUserDataSize;     // Bytes of diagnostic user data

        public enum Type
        {
            Alarm = 0,
            Status = 1,
            ExtendedDiagnostics = 2
        }

        public enum AdditionalAck
        {
            No = 0,
            Yes = 1
        }

        public enum CI_AlarmType
        {
            Diagnostic = 0,
            Process = 1,
            Status = 2,
            Update = 3,
            ManufacturerSpecific = 4
        }

        public PBitemAlarm()
        {
            this.itemID = 1;
            this.type = (byte)ItemType.Alarm;
            this.status = (byte)Type.Alarm;
            this.alarmType = (byte)CI_AlarmType.Diagnostic;
            this.additionalAck = (byte)AdditionalAck.No;
            this.diagnosticUserDataSize = 0;
        }

        public PBitemAlarm(PBitemAlarm item)
        {
            this.itemID = item.itemID;
            this.type = item.type;
            this.status = item.status;
            this.alarmType = item.alarmType;
            this.additionalAck = item.additionalAck;
            this.diagnosticUserDataSize = item.diagnosticUserDataSize;
        }

        public bool Equals(PBitemAlarm item)
        {
            if (item == null) return false;

            if (this.itemID == item.itemID
                && this.type == item.type
                && this.status == item.status
                && this.alarmType == item.alarmType
                && this.additionalAck == item.additionalAck
                && this.diagnosticUserDataSize == item.diagnosticUserDataSize)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Five single bytes and 3 padding bytes: 8. itemID is not counted.
        /// </summary>
        public override uint getConfigSize()
        {
            return (uint)(Marshal.SizeOf(this.type)
                + Marshal.SizeOf(this.status)
                + Marshal.SizeOf(this.alarmType)
                + Marshal.SizeOf(this.additionalAck)
                + Marshal.SizeOf(this.diagnosticUserDataSize)
                + 3); // null
        }
    }
} //namespace

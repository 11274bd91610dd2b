/*
 * Serializable calculated value for a device session, holding the session id, a decimal value and
 * its DALCalcTypes kind. It derives straight from DataContainerBase, so it writes its own schema
 * version 1.0 instead of sharing an interaction base version.
 */
using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{

    [Serializable]
    public class DeviceCalcValuesDT : DataContainerBase, ISerializable, IEquatable<DeviceCalcValuesDT>
    {
        #region version control
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        #endregion

        public DeviceCalcValuesDT()
        {
        }

        public int DeviceSessionId { get; set; }
        public decimal CalcValue { get; set; }
        public DALCalcTypes CalcType { get; set; }

        #region ISerializable Members

        public DeviceCalcValuesDT(SerializationInfo info, StreamingContext context)
        {
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
            switch (schemaVersionMajor)
            {
                case 1:
                    this.DeviceSessionId = info.GetInt32("deviceSessionId");
                    this.CalcValue = info.GetDecimal("calcValue");
                    // Stored as an int, so any integer is cast to DALCalcTypes without a range
                    // check.
                    int calcType = info.GetInt32("calcType");
                    this.CalcType = (DALCalcTypes)calcType;
                    break;

                default:
                    // Any major other than 1 throws, and the minor is only reported.
                    throw new Exception("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
            }
        }

        /// <summary>
        /// Not virtual, so a subclass cannot extend this writer by override.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            info.AddValue("deviceSessionId", this.DeviceSessionId);
            info.AddValue("calcValue", this.CalcValue);
            int calcType = (int)this.CalcType;
            info.AddValue("calcType", calcType);
        }
        #endregion

        public bool Equals(DeviceCalcValuesDT other)
        {
            bool returnValue = false;

            // other must not be null. Decimal == compares numeric value, so 2.5m equals 2.50m even
            // though their scales differ.
            if (this.DeviceSessionId == other.DeviceSessionId &&
                this.CalcValue == other.CalcValue &&
                this.CalcType == other.CalcType)
            {
                returnValue = true;
            }

            return returnValue;
        }

    }

}

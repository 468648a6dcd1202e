using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// FailedPacketData is the base domain class of the packet
    /// loss statistics of one device in the analysed period.
    /// </summary>
    public abstract class FailedPacketData : DomainObject
    {
        #region Properties

        /// <summary>
        /// The device id.
        /// </summary>
        public virtual string Id { get; set; }

        /// <summary>
        /// The number of dropped packets.
        /// </summary>
        public virtual int Dropped { get; set; }

        /// <summary>
        /// True when the device reports at an irregular interval.
        /// </summary>
        public virtual bool HasIrregularInterval { get; set; }

        /// <summary>
        /// The number of packets received.
        /// </summary>
        public virtual int ActualTotal { get; set; }

        /// <summary>
        /// The number of packets expected.
        /// </summary>
        public virtual int ExpectedTotal { get; set; }

        /// <summary>
        /// The status of the device.
        /// </summary>
        public virtual string Status { get; set; }

        /// <summary>
        /// The failed packet rate in percent.
        /// </summary>
        public virtual decimal Rate { get; set; }

        /// <summary>
        /// The reporting time in percent of the analysed period.
        /// </summary>
        public virtual decimal TimePercent { get; set; }

        /// <summary>
        /// The firmware version.
        /// </summary>
        public virtual string Version { get; set; }

        #endregion
    }

    /// <summary>
    /// Packet loss statistics of a WPT.
    /// </summary>
    public class WPTFailedPacketData : FailedPacketData
    {
    }

    /// <summary>
    /// Packet loss statistics of a RWAL.
    /// </summary>
    public class RWALFailedPacketData : FailedPacketData
    {
    }
}

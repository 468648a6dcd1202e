using System;

namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// RWALPacketData holds one routing packet of a RWAL,
    /// used to draw the wireless routing network.
    /// </summary>
    public class RWALPacketData
    {
        public DateTime Pck_dtCreatedTime;

        public ushort Pck_NodeIDDec;

        public bool Pck_bPath;

        /// <summary>
        /// Null until assigned; nothing ties its length to Pck_HopCount.
        /// </summary>
        public ushort[] Pck_Hop;

        public short Pck_HopCount;
    }
}

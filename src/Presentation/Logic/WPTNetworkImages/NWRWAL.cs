/*
 * Builds RWAL nodes from received packets and records, per node, the next hop on its primary and
 * secondary path and its hop count. Each value is stored the first time it is seen and then kept,
 * so ChangeOfLink can report a later packet or hop list that names a different next hop.
 */
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Logic.WPTNetworkImages
{
    public class NWRWAL : NWDevice
    {
        //Specifies a path for the device theat was used in the 
        //last network.
        public ushort Dvc_PriPath_Last;
        public ushort Dvc_secPath_Last;

        //specifies a certain (and possibly new) path for the device
        public ushort Dvc_priPath;
        public ushort Dvc_secPath;

        //Specifies the num of hops the packet made
        public short Dvc_HopCount;


        public NWRWAL()
        {

        }

        /// <summary>
        /// Pck_bPath decides whether the packet's first hop fills the primary or the secondary
        /// path; a packet with hop count 2 gives a device hop count of 3.
        /// </summary>
        public NWRWAL(RWALPacketData rwPacket)
        {
            this.ID = rwPacket.Pck_NodeIDDec;

            if (rwPacket.Pck_bPath)
            {
                Dvc_priPath = rwPacket.Pck_Hop[0];
            }
            else
            {
                Dvc_secPath = rwPacket.Pck_Hop[0];
            }

            Dvc_HopCount = (short)(rwPacket.Pck_HopCount + 1);
        }

        public NWRWAL(ushort id, ushort nextHopID)
        {
            this.ID = id;
            this.Dvc_priPath = nextHopID;
            Dvc_HopCount = 0;
        }

        /// <summary>
        /// Fills only values still zero, so an RWAL first created as an intermediate hop gets its
        /// hop count from its own first packet.
        /// </summary>
        public void UpdateInfo(RWALPacketData rwPck)
        {
            if (Dvc_HopCount == 0)
            {
                Dvc_HopCount = (short)(rwPck.Pck_HopCount + 1);
            }

            if (rwPck.Pck_bPath)
            {
                if (Dvc_priPath == 0)
                    Dvc_priPath = rwPck.Pck_Hop[0];
            }
            else
            {
                if (Dvc_secPath == 0)
                    Dvc_secPath = rwPck.Pck_Hop[0];
            }
        }

        /// <summary>
        /// A zero primary path means none recorded yet and never counts as a change.
        /// </summary>
        public bool ChangeOfLink(ushort id)
        {
            if (Dvc_priPath == 0)
            {
                return false;
            }

            if (Dvc_priPath == id)
            {
                return false;
            }

            return true;
        }

        public bool ChangeOfLink(RWALPacketData rwPck)
        {
            if (rwPck.Pck_bPath)
            {
                if (Dvc_priPath == 0)
                {
                    return false;
                }

                if (Dvc_priPath == rwPck.Pck_Hop[0])
                {
                    return false;
                }
            }
            else
            {
                if (Dvc_secPath == 0)
                {
                    return false;
                }

                if (Dvc_secPath == rwPck.Pck_Hop[0])
                {
                    return false;
                }
            }

            return true;
        }
    }
}

/*
 * Compares packets by creation time so that sorting puts the earliest packet first.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Logic.WPTNetworkImages
{
    public class PacketDateComparer : IComparer<RWALPacketData>
    {
        public int Compare(RWALPacketData x, RWALPacketData y)
        {
            return DateTime.Compare(x.Pck_dtCreatedTime, y.Pck_dtCreatedTime);
        }
    }
}

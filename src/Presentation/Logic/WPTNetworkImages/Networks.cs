using System;
using System.Collections;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;
using System.Drawing;
using System.Xml.Serialization;

namespace EvnoTec.Presentation.Logic.WPTNetworkImages
{
    /// <summary>
    /// This class represents a different Network that is
    /// created during a specified period.
    /// </summary>
    public class Networks
    {
        /// <summary>
        /// The selected Networks HUSB
        /// </summary>
        public HUSB networkHUSB = new HUSB();

        //The list of RWALs created for the specified network
        [XmlArray("NetworkRWALs"),
        XmlArrayItem("NextRWAL", typeof(NWRWAL))]
        public ArrayList networkRWALs = new ArrayList();

        /// <summary>
        /// The first packet recorded for the network
        /// </summary>
        public DateTime dtStartTime;

        /// <summary>
        /// The amount of RWALs created for the network
        /// </summary>
        public int numVisibleRWALs;

        /// <summary>
        /// This method will verify the ID and add it
        /// to the HUSB ID if it is not already recorded
        /// </summary>
        /// <param name="ID"></param>
        private void AddHUSB(ushort ID)
        {
            // Only the first hub ID seen is kept. A later hop ID below 16 with a different value
            // leaves it unchanged. An ID of 0 counts as not yet set.
            if (networkHUSB.ID == 0)
            {
                this.networkHUSB.ID = ID;
            }
        }

        /// <summary>
        /// This method will find the RWAL with the specified ID
        /// from the networkRWALS ArrayList.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private NWRWAL FindRWAL(ushort ID)
        {
            // Linear search. Returns the first RWAL with a matching ID, or null when none is
            // listed.
            for (int i = 0; i < networkRWALs.Count; i++)
            {
                if (((NWRWAL)(networkRWALs[i])).ID == ID)
                {
                    return (NWRWAL)(networkRWALs[i]);
                }
            }

            return null;
        }

        /// <summary>
        /// This method will search the 'networkRWALS' array list for a selected
        /// RWAL if it does not exists it will add it and returns true.
        /// 
        /// It will then check if the Current RWAL has changed its link with other
        /// RWALs. If the RWAL has changed link then a network cannot continue and
        /// an extra network has to be started.
        /// </summary>
        /// <param name="newRWALPacket">The packet received from the rwal</param>
        /// <returns></returns>
        private bool AddRWAL(RWALPacketData newRWALPacket)
        {
            // Each ID appears at most once in networkRWALs, because new entries are only added
            // after this lookup fails.
            NWRWAL rw = FindRWAL(newRWALPacket.Pck_NodeIDDec);

            if (rw == null)
            {
                rw = new NWRWAL(newRWALPacket);
                this.networkRWALs.Add(rw);
            }

            // The hop loop below reads the hop count from rw after this update, not from the
            // packet.
            rw.UpdateInfo(newRWALPacket);

            // A false result tells GenerateNetworks to close this network and retry the packet in
            // a new one.
            if(rw.ChangeOfLink(newRWALPacket))
            {
                return false;
            }

            // prtRWAL is the node one step closer to the sender. Each hop found is linked to it,
            // so the chain is built from the sender toward the hub.
            NWRWAL prtRWAL = rw;

            //Try to add all the RWALS in the hop path
            for (short i = 0; i < rw.Dvc_HopCount; i++)
            {
                // A hop ID below 16 is taken as the HUSB, and the chain ends there. With hops 40,
                // 35, 3, the sender goes under 40, 40 goes under 35, and 35 goes under hub 3.
                if (newRWALPacket.Pck_Hop[i] < 16)
                {
                    AddHUSB(newRWALPacket.Pck_Hop[i]);
                    this.networkHUSB.AddRWAL(prtRWAL);
                    break;    
                }
 
                // Pck_Hop[i+1] is read for every hop that is not a hub. The hop array therefore
                // needs one entry past the last hop walked before a hub ID.
                NWRWAL newRWAL = FindRWAL(newRWALPacket.Pck_Hop[i]);
                
                if(newRWAL == null)
                {
                    newRWAL = new NWRWAL(newRWALPacket.Pck_Hop[i],
                        newRWALPacket.Pck_Hop[i+1]);

                    networkRWALs.Add(newRWAL);
                }

                // Same rule as for the sender: a hop whose next hop differs from the one recorded
                // ends this network.
                if(newRWAL.ChangeOfLink(newRWALPacket.Pck_Hop[i+1]))
                {
                    return false;
                }

                newRWAL.AddRWAL(prtRWAL);
                
                prtRWAL = newRWAL;
            }

            return true;
        }

        /// <summary>
        /// This method generates the networkEngine
        /// </summary>
        /// <param name="rwalPacketList"></param>
        /// <returns></returns>
        public static List<Networks> GenerateNetworks(
            List<RWALPacketData> rwalPacketList)
        {
            //The list of networks generated
            List<Networks> networkList = new List<Networks>();
            
            // A null list yields an empty result.
            if (rwalPacketList != null)
            {
                //To make sure that we are dealing with the Packets
                //according in respect to their time.
                rwalPacketList.Sort(new PacketDateComparer());

                // The sort above reorders the caller's list in place. Only this copy is consumed.
                List<RWALPacketData> rwalPacketListCopy = new List<RWALPacketData>(rwalPacketList);

                //To make sure that we are dealing with the first Packet
                //created.
                bool success = true;

                // Each pass builds one network, starting at the earliest packet not yet processed.
                while (rwalPacketListCopy.Count > 0)
                {
                    Networks network = new Networks();
                    network.dtStartTime = rwalPacketListCopy[0].Pck_dtCreatedTime;

                    //We take every packet and try to add it to the network
                    //if it is not added due to a change of link we skip it until
                    //the next network.
                    while (rwalPacketListCopy.Count > 0)
                    {
                        // success lets a rejected packet retry exactly once. The first rejection
                        // closes the network, and the packet starts the next one. If it is
                        // rejected there too, it is dropped, so the loop always advances.
                        if (!(network.AddRWAL(rwalPacketListCopy[0])))
                        {
                            if (success)
                            {
                                success = false;
                                break;
                            }
                        }

                        rwalPacketListCopy.Remove(rwalPacketListCopy[0]);
                        success = true;
                    }

                    // A network whose packets never reached a hop ID below 16 keeps HUSB ID 0 and
                    // is discarded.
                    if (network.networkHUSB.ID > 0)
                    {
                        network.numVisibleRWALs = network.networkRWALs.Count;
                        networkList.Add(network);
                    }
                }
            }

            return networkList;
        }

        /// <summary>
        /// This functions returns a Bitmap[] representation of
        /// a network based on the Network class
        /// </summary>
        /// <param name="networkList"></param>
        /// <returns></returns>
        public static Bitmap[] GenerateNetworkImages(List<Networks> networkList)
        {
            List<Bitmap> networkBitmaps = new List<Bitmap>();

            // Null input gives an empty array. Otherwise there is one image per network, in list
            // order.
            if (networkList != null)
            {
                foreach (Networks network in networkList)
                {
                    networkBitmaps.Add(GraphicEngine.DrawNetwork(network, Graph_Orientation.Landscape));
                }
            }

            return networkBitmaps.ToArray();
        }
    }
}

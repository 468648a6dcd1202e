/*
 * Base node of the network graph: an ID plus the devices one hop further out, which the image code
 * treats as children. AddRWAL skips a device whose ID is already listed, so each ID appears once
 * per parent.
 */
using System.Collections;
using System.Xml.Serialization;

namespace EvnoTec.Presentation.Logic.WPTNetworkImages
{
    public class NWDevice
    {
        public ushort ID;

        [XmlArray("NextRWALOutFromHUSB"),
        XmlArrayItem("NWRWAL", typeof(NWRWAL))]
        public ArrayList nextRWALOutFromHUSB = new ArrayList();

        public bool ContainsRWAL(NWRWAL rw)
        {
            for (int i = 0; i < nextRWALOutFromHUSB.Count; i++)
            {
                if (((NWRWAL)(nextRWALOutFromHUSB[i])).ID == rw.ID)
                {
                    return true;
                }
            }

            return false;
        }

        public void AddRWAL(NWRWAL rw)
        {
            if (!ContainsRWAL(rw))
            {
                nextRWALOutFromHUSB.Add(rw);
            }
        }
    }
}

/*
 * Plain field holders that DBComponent copies into stored-procedure parameters, one for a
 * forward-channel message and one for a diagnostic alarm. Most identifiers start at 1 and flags at
 * 0.
 */
namespace WPT_WebServiceClient
{
    public class FwdChannelData
    {
        public int RawDataID = 1;
        public int NetworkID = 1;
        public int HopCount = 1;
        public int MsgType = 1;
        public int SeqNumber = 1;
        public int NodeID = 1;
        public int MsgLength = 0;
        public short AmbTemp = 0;
        /// <summary>
        /// Fields without initializers start at 0, the C# default, like the explicit zeros above.
        /// </summary>
        public short SetTemp;
        public short Pressure;
        public short BatteryStatus;
        public short PrimaryPathFailed;
        public short NoSecondaryPath;
        public short ManualSetPointFlag;
        public short OverrideHrs;
        public short OverrideFlag;
        public bool AckFlag = false;
        public string RoutingInfo = "";
    }

    public class DiagnosticData
    {
        public int NodeID = 1;
        public int NetworkID = 1;
        public int AlarmTypeID = 1;
        public int AlarmValue = 1;
        public int FwdChannelDataID = 1;
        public string AlarmDesc = "";
        public int WaitCycle = 1;
        public int UpdateFlag = 0;
    }
}

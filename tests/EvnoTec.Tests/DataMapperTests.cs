/*
 * Tests of the rules by which the data mappers read packets. The mappers are called either through
 * the data context from DataAccessProviderFactory or on instances created directly. Tests that add
 * rows to the sample database delete them in a finally block, so later tests see the sample data
 * unchanged even when a read throws. Each mapper fills a stat dictionary, which the tests read by
 * keys from Resources such as STAT_MIN and STAT_MAX.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using EvnoTec.DataAccess.SQLServer;
using EvnoTec.Properties;
using Xunit;

namespace EvnoTec.Tests
{
    /// <summary>
    /// The rules by which the data mappers read the devices' packets, as the diagnostics ask them through the data context.
    /// </summary>
    public class DataMapperTests
    {
        [Theory]
        [InlineData("05", "86", "85")]
        [InlineData("86", "05", "04")]
        public void RWALVersion_TakesTheNewestMajorAndMinor(string newest, string older, string oldest)
        {
            TestHost.NewWorkingFolder();
            // Both orders of the three version arguments expect 05.06. The finally removes the
            // added packets by their RawData prefix.
            TestHost.AddRWAL16Packets(newest, older, oldest);
            IList<RWALVersion> versions;
            try
            {
                Dictionary<string, int> stat;
                versions = new DataAccessProviderFactory().GetDataContext().GetAllWithStat<RWALVersion>(out stat);
            }
            finally
            {
                TestHost.Execute("DELETE FROM WPT_FwdChannelRawData WHERE RawData LIKE '19 01 00 00 16%'");
            }

            Assert.Equal("05.06", versions.Single(rwal => rwal.Id == "16").Version);
        }

        [Fact]
        public void WPTVersion_RangeLeavesOutNodesWithoutVersion()
        {
            TestHost.NewWorkingFolder();
            // This node has a NULL WPTSWVersion. The range expected below must be unchanged by it,
            // so the NULL is left out rather than counted as a version.
            TestHost.Execute("INSERT INTO WPT_Nodes (ID, NetworkID, IsDeadband, DefectiveNodeFlag, WPTSWVersion, CreatedDate) VALUES (264, 1, 'false', 'false', NULL, GETDATE())");
            Dictionary<string, int> stat;
            try
            {
                new DataAccessProviderFactory().GetDataContext().GetAllWithStat<WPTVersion>(out stat);
            }
            finally
            {
                TestHost.Execute("DELETE FROM WPT_Nodes WHERE ID = 264");
            }

            // Min and max are compared together as one array, so a failure shows both values.
            Assert.Equal(new[] { 0x23, 0x26 }, new[] { stat[Resources.STAT_MIN], stat[Resources.STAT_MAX] });
        }

        [Fact]
        public void Mappers_AnswerTheSameWhenAskedAgain()
        {
            TestHost.NewWorkingFolder();
            Dictionary<string, int> stat;
            WPTCountRWALMapper wptsPerRWAL = new WPTCountRWALMapper();
            RWALDUPDataMapper rwalDuplicates = new RWALDUPDataMapper();
            RSSIDataMapper rssi = new RSSIDataMapper();
            WPTCalibrationDataMapper calibration = new WPTCalibrationDataMapper();
            // monthAgo and end are passed by ref, which lets the RSSI mapper change them; the
            // second call of an answer then uses whatever values they hold.
            DateTime end = DateTime.Now, monthAgo = end.AddDays(-30);

            Func<string>[] answers =
            {
                () => string.Join(" ", wptsPerRWAL.GetAllWithStat(out stat).Select(rwal => rwal.Id + ":" + rwal.Count)),
                () => string.Join(" ", rwalDuplicates.GetAllWithStat(15, DateTime.Now, out stat).Select(rwal => rwal.Id)),
                () => string.Join(" ", rssi.GetAllWithStat(ref monthAgo, ref end, out stat).Select(link => link.Link + ":" + link.RawRSSIList.Count)),
                () => string.Join(" ", calibration.GetAllWithStat(out stat).Select(node => node.Id + ":" + node.PressureList.Count)),
            };

            // Each answer is computed twice on the same mapper instance. Equal strings show that
            // the first reading leaves nothing behind that changes the second.
            Assert.All(answers, answer => Assert.Equal(answer(), answer()));
            // No interval measured: the default one
            Assert.Equal(answers[1](), string.Join(" ", rwalDuplicates.GetAllWithStat(0, DateTime.Now, out stat).Select(rwal => rwal.Id)));

            // The nodes heard before the period are those before the period asked for last
            Func<WPTPacketDataMapper, DateTime, string> failedPackets = (mapper, start) =>
                string.Join(" ", mapper.GetAllWithStat(ref start, ref end, out stat).Select(node => node.Id + ":" + node.Dropped));
            // The mapper is asked first about the last 12 hours and then about 30 days. It must
            // answer as a fresh mapper asked about 30 days only.
            WPTPacketDataMapper wptPackets = new WPTPacketDataMapper();
            failedPackets(wptPackets, end.AddHours(-12));
            Assert.Equal(failedPackets(new WPTPacketDataMapper(), end.AddDays(-30)), failedPackets(wptPackets, end.AddDays(-30)));
        }
    }
}

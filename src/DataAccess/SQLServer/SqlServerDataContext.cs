/*
 * Chooses a data mapper for each entity type in the SQL Server data context. GetDataMapper
 * compares T against a fixed chain of types and returns a new mapper on each call, cast to
 * IDataMapper<T>.
 */
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using EvnoTec.DataAccess.Base.QueryModel;
using System.Globalization;

namespace EvnoTec.DataAccess.SQLServer
{
    public class SqlServerDataContext : BaseDataContext
    {
        /// <summary>
        /// A single shared instance; formatting with it yields en-US number and date formats
        /// regardless of the machine's culture.
        /// </summary>
        public static CultureInfo en = new CultureInfo("en-US");

        public override int GetCount<T>()
        {
            throw new System.NotImplementedException();
        }

        public override int GetCount<T>(Query query)
        {
            throw new System.NotImplementedException();
        }

        protected override IDataMapper<T> GetDataMapper<T>()
        {            
            // Matching is by exact type equality, so a subclass of a listed type does not match
            // and falls through to the exception. Each cast needs the mapper to implement
            // IDataMapper of that entity, otherwise it fails at run time with
            // InvalidCastException.
            if (typeof(T) == typeof(WPTNode))
            {
                return (IDataMapper<T>)new WPTNodeDataMapper();
            }
            else if (typeof(T) == typeof(RWAL))
            {
                return (IDataMapper<T>)new RWALDataMapper();
            }
            else if (typeof(T) == typeof(WPTNodeDUP))
            {
                return (IDataMapper<T>)new WPTNodeDUPDataMapper();
            }
            else if (typeof(T) == typeof(RWALDUP))
            {
                return (IDataMapper<T>)new RWALDUPDataMapper();
            }
            else if (typeof(T) == typeof(DBInfo))
            {
                return (IDataMapper<T>)new DBInfoMapper();
            }
            else if (typeof(T) == typeof(MainInfo))
            {
                return (IDataMapper<T>)new MainInfoMapper();
            }
            else if (typeof(T) == typeof(WPTVersion))
            {
                return (IDataMapper<T>)new WPTVersionDataMapper();
            }
            else if (typeof(T) == typeof(RWALVersion))
            {
                return (IDataMapper<T>)new RWALVersionDataMapper();
            }
            else if (typeof(T) == typeof(HopInfo))
            {
                return (IDataMapper<T>)new HopDataMapper();
            }
            else if (typeof(T) == typeof(WPTFailedPacketData))
            {
                // Mapper names do not always follow entity names: RWALFailedPacketData uses
                // RWALPacketDataMapper while RWALPacketData uses RWALPathDataMapper, so edit by
                // the typeof check, not the mapper name.
                return (IDataMapper<T>)new WPTPacketDataMapper();
            }
            else if (typeof(T) == typeof(RWALFailedPacketData))
            {
                return (IDataMapper<T>)new RWALPacketDataMapper();
            }
            else if (typeof(T) == typeof(RSSI))
            {
                return (IDataMapper<T>)new RSSIDataMapper();
            }
            else if (typeof(T) == typeof(WPTCountData))
            {
                return (IDataMapper<T>)new WPTCountMapper();
            }
            else if (typeof(T) == typeof(WPTCountDataRWAL))
            {
                return (IDataMapper<T>)new WPTCountRWALMapper();
            }
            else if (typeof(T) == typeof(NonCalibratedWPT))
            {
                return (IDataMapper<T>)new WPTCalibrationDataMapper();
            }
            else if (typeof(T) == typeof(RWALPacketData))
            {
                return (IDataMapper<T>)new RWALPathDataMapper();
            }
            else
            {
                // Any entity type not listed above ends here, so adding an entity needs a new
                // branch.
                throw new MissingDataProviderException("Unknown entity type");
            }
        }

        protected override void ExecuteDataAction(DataActions action)
        {
            throw new System.NotImplementedException();
        }

        public SqlServerDataContext() : base() { }
    }
}

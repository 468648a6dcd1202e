/*
 * Holds one service's name, statuses, CPU and memory as display text, plus two warning flags and
 * an overall status value. The parameterless constructor fills every string with empty text and
 * the status with OK; the factory sets every property from its arguments.
 */
using System;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    public class ServiceStatus : DomainObject
    {
        /// <summary>
        /// Only name is checked. Null values for the other strings pass through, so an object from
        /// the factory may hold null where one from the constructor holds empty text.
        /// </summary>
        public static ServiceStatus CreateNewServiceStatus(string name,
                                 string overallStatus,
                                 string runningStatus,
                                 string cpu,
                                 string memory,
                                 bool cpuWarning,
                                 bool memoryWarning,
                                 SQLIIS_Status_Overall statusEnum)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name", "Service name cannot be null");
            }

            // The object initializer runs after the parameterless constructor, so each argument
            // replaces the constructor's default.
            return new ServiceStatus
            {
                Name = name,
                OverallStatus = overallStatus,
                RunningStatus = runningStatus,
                CPU = cpu,
                Memory = memory,
                CPUWarning = cpuWarning,
                MemoryWarning = memoryWarning,
                StatusEnum = statusEnum
            };
        }

        public ServiceStatus()
        {
            Name = string.Empty;
            OverallStatus = string.Empty;
            RunningStatus = string.Empty;
            CPU = string.Empty;
            Memory = string.Empty;
            StatusEnum = SQLIIS_Status_Overall.OK;
        }

        public string Name { get; set; }

        public string OverallStatus { get; set; }

        public string RunningStatus { get; set; }

        public string CPU { get; set; }

        public string Memory { get; set; }

        public bool CPUWarning { get; set; }

        public bool MemoryWarning { get; set; }

        public SQLIIS_Status_Overall StatusEnum { get; set; }
    }
}

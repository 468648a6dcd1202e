/*
 * Describes one scheduled task's state as display strings (name, overall status, last-run status,
 * last run and run-as account) together with an enum form of the overall status. The string
 * OverallStatus and OverallStatusEnum are set independently, and nothing here keeps them in
 * agreement.
 */
using System;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    public class TaskStatus : DomainObject
    {
        /// <summary>
        /// Only a null name is rejected. An empty name and null values for every other string are
        /// accepted as given.
        /// </summary>
        public static TaskStatus CreateNewTaskStatus(string name,
                                 string overallStatus,
                                 string lastRunStatus,
                                 string lastRun,
                                 string runAs,
                                 Task_Status_Overall overallStatusEnum)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name", "Task name cannot be null");
            }

            return new TaskStatus
            {
                Name = name,
                OverallStatus = overallStatus,
                LastRunStatus = lastRunStatus,
                LastRun = lastRun,
                RunAs = runAs,
                OverallStatusEnum = overallStatusEnum
            };
        }

        /// <summary>
        /// OverallStatusEnum defaults to OK even though every status string starts empty.
        /// </summary>
        public TaskStatus()
        {
            Name = string.Empty;
            OverallStatus = string.Empty;
            LastRunStatus = string.Empty;
            LastRun = string.Empty;
            RunAs = string.Empty;
            // A task built this way reads as OK until a caller assigns another state.
            OverallStatusEnum = Task_Status_Overall.OK;
        }

        
        public string Name { get; set; }
        
        public string OverallStatus { get; set; }
        
        public string LastRunStatus { get; set; }
        
        public String LastRun { get; set; }
        
        public string RunAs { get; set; }
        
        public Task_Status_Overall OverallStatusEnum { get; set; }

        /// <summary>
        /// Always returns 0; subclasses may override it.
        /// </summary>
        public virtual decimal CalculateNewData()
        {
            return 0;
        }
    }
}

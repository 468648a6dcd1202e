/*
 * Holds the result and timing state shared by nested diagnostics. A derived class fills
 * warningCriteria and errorCriteria in BuildDiagnosticCriteria, which both constructors call, and
 * implements Run. ApplyCriteria raises diagnosticResult when a statistic exceeds those thresholds.
 * SetDiagnosticResult either overwrites the result or, at parent level, escalates it and passes it
 * up the parent chain.
 */
using System;
using System.Collections.Generic;
namespace EvnoTec.BusinessLogic.Diagnostics
{
	public abstract class BaseDiagnostic
	{
        private bool hasRun = false;
        protected Diagnostic_Result diagnosticResult;
        protected BaseDiagnostic parentDiagnostic;
        protected string diagnosticSummary = string.Empty;
        /// <summary>
        /// MinValue and MaxValue leave the time window unbounded until a caller sets StartTime and
        /// EndTime.
        /// </summary>
        private DateTime startTime = DateTime.MinValue;
        private DateTime endTime = DateTime.MaxValue;
        private int wptIntervalInMinutes = 0;
        private int rwalIntervalInMinutes = 0;
        protected Dictionary<string, string> warningCriteria = new Dictionary<string, string>();
        protected Dictionary<string, string> errorCriteria = new Dictionary<string, string>();

        public BaseDiagnostic()
        {
            // The override runs before the derived constructor body, so it may use field
            // initializers and the criteria dictionaries, which already exist, but nothing set in
            // that body.
            BuildDiagnosticCriteria();
        }

        public BaseDiagnostic(BaseDiagnostic parent)
        {
            parentDiagnostic = parent;
            BuildDiagnosticCriteria();
        }

        public virtual bool HasRun
        {
            get { return hasRun; }
            protected set { hasRun = value; }
        }

        public virtual string DiagnosticSummary
        {
            get{ return diagnosticSummary; }
            protected set{ diagnosticSummary = value; }
        }

        public virtual Diagnostic_Result DiagnosticResult
        {
            get { return diagnosticResult; }
            protected set { diagnosticResult = value; }
        }

        public int WPTIntervalInMinutes
        {
            get { return wptIntervalInMinutes; }
            set { wptIntervalInMinutes = value; }
        }

        public int RWALIntervalInMinutes
        {
            get { return rwalIntervalInMinutes; }
            set { rwalIntervalInMinutes = value; }
        }

        public DateTime StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        public virtual Type GetParentType()
        {
            // For a diagnostic built without a parent, parentDiagnostic is null and this call
            // throws NullReferenceException.
            return this.parentDiagnostic.GetType();
        }

		public abstract Diagnostic_Result Run();

        protected abstract void BuildDiagnosticCriteria();


        /// <summary>
        /// This method refreshes the diagnostic result of BaseDiagnostics base on the argument pass in.
        /// At parent level the result is escalated and passed on recursively to the parent diagnostics.
        /// </summary>
        public virtual void SetDiagnosticResult(Diagnostic_Result result, bool parentLevel)
        {
            
            // Escalation only moves upward: OK becomes Warning or Error, and Warning becomes
            // Error. An incoming OK or NotRun leaves the value unchanged, and so does a current
            // Error or NotRun.
            if(parentLevel)
            {
                switch (result)
                {
                    case Diagnostic_Result.Warning: if (diagnosticResult == Diagnostic_Result.OK) { diagnosticResult = result; } break;
                    case Diagnostic_Result.Error: if (diagnosticResult == Diagnostic_Result.OK) { diagnosticResult = result; } else if (diagnosticResult == Diagnostic_Result.Warning) { diagnosticResult = result; } break;
                    case Diagnostic_Result.OK: break;
                    case Diagnostic_Result.NotRun: break;
                }

                // The parent receives this node's resulting value, not the incoming one, and each
                // ancestor applies the same escalation to it in turn.
                if(parentDiagnostic != null)
                        parentDiagnostic.SetDiagnosticResult(this.diagnosticResult, true);
            }
            else
            {
                // Outside parent level the value is replaced as given, even when that lowers it,
                // and nothing is propagated.
                diagnosticResult = result;
            }   
            
            
        }

        public BaseDiagnostic ParentDiagnostic
        {
            get
            {
                return parentDiagnostic;
            }
        }       

        /// <summary>
        /// Settings are strings parsed as integers, and a missing key or a non-integer setting
        /// leaves the result unchanged. The statistic must exceed the setting, not equal it. With
        /// warning 5 and error 10, a value of 7 gives Warning unless the result is already Error,
        /// and 12 gives Error, because the error check runs last without that guard.
        /// </summary>
        public virtual void ApplyCriteria(string criteriaName, int statData)
        {
            int setting = 0;
            bool isNumeric = false;

            if (warningCriteria.ContainsKey(criteriaName))
            {
                isNumeric = int.TryParse(warningCriteria[criteriaName], out setting);

                if (isNumeric && statData > setting && diagnosticResult != Diagnostic_Result.Error)
                {
                    diagnosticResult = Diagnostic_Result.Warning;
                }
            }

            if (errorCriteria.ContainsKey(criteriaName))
            {
                isNumeric = int.TryParse(errorCriteria[criteriaName], out setting);

                if (isNumeric && statData > setting)
                {
                    diagnosticResult = Diagnostic_Result.Error;
                }
            }

        }

        /// <summary>
        /// The same rules apply to decimals, but the settings are still parsed as integers. A
        /// setting of 2.5 is therefore skipped, while 5.1 against a setting of 5 counts as
        /// exceeding it.
        /// </summary>
        public virtual void ApplyCriteria(string criteriaName, decimal statData)
        {
            int setting = 0;
            bool isNumeric = false;

            if (warningCriteria.ContainsKey(criteriaName))
            {
                isNumeric = int.TryParse(warningCriteria[criteriaName], out setting);

                if (isNumeric && statData > setting && diagnosticResult != Diagnostic_Result.Error)
                {
                    diagnosticResult = Diagnostic_Result.Warning;
                }
            }

            if (errorCriteria.ContainsKey(criteriaName))
            {
                isNumeric = int.TryParse(errorCriteria[criteriaName], out setting);

                if (isNumeric && statData > setting)
                {
                    diagnosticResult = Diagnostic_Result.Error;
                }
            }
        }

	}
}

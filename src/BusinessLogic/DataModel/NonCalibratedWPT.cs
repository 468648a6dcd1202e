/*
 * Checks whether a device's reported pressure disagrees with the pressure expected from its zone
 * temperature and setpoints, using sampled histories. A caller fills the five lists and sets
 * IsDeadBand, then calls CheckIfNotCalibrated. That method first requires both the pressure and
 * zone temperature samples to be stable. It then compares against a throttle-based expected
 * pressure, or against the neutral pressure when the temperature is inside a deadband. The outcome
 * is left in NonCalibrationWarning, and ZoneTemp is rounded as a side effect.
 */
using System.Collections.Generic;
using System.Linq;
using EvnoTec.BusinessLogic.DataModel.Base;
using System;

namespace EvnoTec.BusinessLogic.DataModel
{
    public class NonCalibratedWPT : DomainObject
    {
        //Calibration Algorithm Constant Variables
        public static decimal PRESSURE_STABLE_WINDOW = Properties.Settings.Default.Calibration_Pressure_Stable_Window;
        public static decimal TEMPERATURE_STABLE_WINDOW = Properties.Settings.Default.Calibration_Temperature_Stable_Window;
        public static decimal CALIBRATION_THROTTLE_RANGE = Properties.Settings.Default.Calibration_Throttle_Range;
        public static decimal CALIBRATION_NEUTRAL_PRESSURE = 8;

        /// <summary>
        /// Fills the scalar fields on top of the constructor defaults; the sample lists stay empty
        /// and IsDeadBand stays false, so the caller must populate them before
        /// CheckIfNotCalibrated.
        /// </summary>
        public static NonCalibratedWPT CreateNewNonCalibratedWPT(string id, decimal pressure, string setpointStr, string coolAboveStr, string heatBelowStr, decimal zonetemp, string location)
        {
            NonCalibratedWPT nonCalibratedWPT = new NonCalibratedWPT();
            nonCalibratedWPT.Id = id;
            nonCalibratedWPT.Pressure = pressure;
            nonCalibratedWPT.ZoneTemp = zonetemp;
            nonCalibratedWPT.SetpointStr = setpointStr;
            nonCalibratedWPT.CoolAboveStr = coolAboveStr;
            nonCalibratedWPT.HeatBelowStr = heatBelowStr;
            nonCalibratedWPT.Location = location;
            return nonCalibratedWPT;

        }

        public NonCalibratedWPT()
        { 
            Id = string.Empty; 
            Pressure = 0; 
            ZoneTemp = 0;
            SetpointStr = string.Empty; 
            CoolAboveStr = string.Empty;
            HeatBelowStr = string.Empty;
            Location = string.Empty;
            PressureList = new List<decimal>();
            ZoneTempList = new List<decimal>();
            SetpointList = new List<decimal>();
            CoolAboveList = new List<decimal>();
            HeatBelowList = new List<decimal>();
            NeutralPressure = CALIBRATION_NEUTRAL_PRESSURE;
            ThrottleRange = CALIBRATION_THROTTLE_RANGE;
            NonCalibrationWarning = false;
            SetpointStrCelsius = string.Empty;
            CoolAboveStrCelsius = string.Empty;
            HeatBelowStrCelsius = string.Empty;
            ZoneTempCelsius = 0;
        }

        public string Id { get; set; }
        public string SetpointStr { get; set; }
        public string CoolAboveStr { get; set; }
        public string HeatBelowStr { get; set; }
        public decimal Pressure { get; set; }
        public decimal ZoneTemp{get; set;}
        public string Location { get; set; }
        public decimal NeutralPressure { get; set; }
        public decimal ThrottleRange { get; set; }
        public bool IsDeadBand { get; set; }
        public bool NonCalibrationWarning { get; set; }
        public List<decimal> PressureList { get; set; }
        public List<decimal> ZoneTempList { get; set; }
        public List<decimal> SetpointList { get; set; }
        public List<decimal> CoolAboveList { get; set; }
        public List<decimal> HeatBelowList { get; set; }
        public string SetpointStrCelsius { get; set; }
        public string CoolAboveStrCelsius { get; set; }
        public string HeatBelowStrCelsius { get; set; }
        public decimal ZoneTempCelsius { get; set; }

        /// <summary>
        /// Every list must hold at least one value, because Max, Min and the [0] lookups throw on
        /// an empty list; only the first setpoint, cool-above and heat-below entries are used. A
        /// mismatch sets NonCalibrationWarning to true, but only unstable samples set it back to
        /// false, so an in-range stable result leaves an earlier true in place.
        /// </summary>
        public void CheckIfNotCalibrated(decimal calibrationThreshold_InsideDeadband, decimal calibrationThreshold_OutsideDeadbandOrConventional)
        {
            decimal calculatedPressure = 0;
            decimal pressureDiff = 0;

            if (IsPressureStable() && IsZoneTempStable())
            {
                // Taken when there is no deadband or the temperature is outside the heat-below to
                // cool-above band; the else-if below covers exactly the remaining case.
                if(!IsDeadBand || (IsDeadBand && (ZoneTemp > CoolAboveList[0] || ZoneTemp < HeatBelowList[0])))
                {
                    decimal setpointValue = SetpointList[0];
                    // if deadband, use heat below or cool above value; otherwise use setpoint value.
                    if(IsDeadBand)
                    {
                        if(ZoneTemp < HeatBelowList[0])
                            setpointValue = HeatBelowList[0];
                        else if(ZoneTemp > CoolAboveList[0])
                            setpointValue = CoolAboveList[0];
                    }

                    // Only magnitudes are compared, so sign is ignored. Example: setpoint 72, zone
                    // 70 and ThrottleRange 2 give 4; NeutralPressure 8 and Pressure 5 give 3; |3 -
                    // 4| = 1 warns only if the threshold is below 1.
                    calculatedPressure = (setpointValue - ZoneTemp) * ThrottleRange;
                    pressureDiff = NeutralPressure - Pressure;
                    if(Math.Abs(Math.Abs(pressureDiff) - Math.Abs(calculatedPressure)) > calibrationThreshold_OutsideDeadbandOrConventional)
                    {
                        NonCalibrationWarning = true;
                    }
                }
                else if(IsDeadBand && ZoneTemp <= CoolAboveList[0] && ZoneTemp >= HeatBelowList[0]) // inside deadband
                {
                    // Inside the band the expected pressure is the neutral value itself, e.g.
                    // neutral 8, pressure 9.5 and threshold 1 give 1.5 > 1 and a warning.
                    calculatedPressure = NeutralPressure;
                    pressureDiff = calculatedPressure - Pressure;
                    if(Math.Abs(pressureDiff) > calibrationThreshold_InsideDeadband)
                    {
                        NonCalibrationWarning = true;
                    }
                }

                // round zone temp.
                ZoneTemp = Decimal.Round(ZoneTemp, 1);

            }
            else
            {
                NonCalibrationWarning = false;
            }
        }

        private bool IsPressureStable()
        {
            if((PressureList.Max() - PressureList.Min()) <= PRESSURE_STABLE_WINDOW)
                return true;
            
            return false;
        }

        private bool IsZoneTempStable()
        {
            if((ZoneTempList.Max() - ZoneTempList.Min()) <= TEMPERATURE_STABLE_WINDOW)
                return true;

            return false;
        }

        public virtual decimal CalculateNewData()
        {
            return 0;
        }

    }
}

using System;

namespace ServiceTool.Util
{
    public class UnitConversion
    {
        /// <summary>
        /// In all the float conversions here, negative input gives 0 (for Celsius2Kelvin, input
        /// below -273.1 gives 0), and results are rounded to one decimal. Dividing by 9.80665
        /// takes the value as a pressure in units of 1/100 of a
        /// meter of water per g; for example, 98.0665 gives 10.0.
        /// </summary>
        public static float Pascal2Meter(float value)
        {
            if (value < 0) return 0;
            return (float)Math.Round(value / 9.80665f, 1);
        }

        public static float Meter2Pascal(float value)
        {
            if (value < 0) return 0;
            return (float)Math.Round(value * 9.80665f, 1);
        }

        public static float Meter2Bar(float value)
        {
            if (value < 0) return 0;
            // 10 m gives 10 * 9.80665 / 100 ≈ 0.98, which is rounded to 1.0.
            return (float)Math.Round(value * 9.80665f / 100, 1);

        }

        public static float Pascal2Feet(float value)
        {
            if (value < 0) return 0;
            return (float)Math.Round(value / 9.80665f / 0.3048f, 1);
        }

        public static float Pascal2Bar(float value)
        {
            if (value < 0) return 0;
            return (float)Math.Round(value / 100, 1);
        }

        public static float Bar2Pascal(float value)
        {
            if (value < 0) return 0;
            return (float)Math.Round(value * 100, 1);
        }

        public static float Kelvin2Celsius(float value)
        {
            if (value < 0) return 0;
            // This uses 273.1 and not 273.15, so 293.1 K gives 20.0 °C. Negative Kelvin gives 0,
            // not -273.1.
            return (float)Math.Round(value - 273.1, 1);
        }

        public static float Kelvin2Fahrenheit(float value)
        {
            if (value < 0) return 0;
            return (float)((float)Math.Round(value - 273.1, 1) * 9 / 5 + 32);
        }

        public static float Celsius2Kelvin(float value)
        {
            // A Celsius input below -273.1 gives 0 instead of a negative Kelvin value.
            if (value < -273.1f) return 0;
            return (float)Math.Round(value + 273.1, 1);
        }

        /// <summary>
        /// Umrechnung Kubikmeter pro Stunde in Amerikanische Gallons pro Minute.
        /// </summary>
        /// <param name="MeterInput"></param>
        /// <returns></returns>
        public static double m3ph2USgpm(double MeterInput)
        {
            return Math.Round(MeterInput * 4.4028675, 1);
        }

        /// <summary>
        /// Umrechungsformel: 1m= 3.2808ft
        /// </summary>
        /// <param name="MeterInput"></param>
        /// <returns></returns>
        public static double Meter2Feet(double MeterInput)
        {
            // The value is rounded to two decimals and then truncated to one: 1.015 m gives 3.33
            // ft, which becomes 3.3.
            return ((int)(Math.Round(MeterInput * 3.2808, 2) * 10)) / 10.0;
        }

        /// <summary>
        /// Umrechnungsformel: 1kW = 1,3410221 hp
        /// </summary>
        /// <param name="kWInput"></param>
        /// <returns></returns>
        public static double kWatt2HP(double kWInput)
        {
            return Math.Round(kWInput * 1.3410221, 1);
        }

        /// <summary>
        ///  Umrechnungsformel: 1W = 1,3410221 hp
        /// </summary>
        /// <param name="WInput"></param>
        /// <returns></returns>
        public static double Watt2HP(double WInput)
        {
            return Math.Round(WInput * 1.3410221 / 1000, 3);
        }

        /// <summary>
        /// Umrechungsformel: 1ft= 0.3048m
        /// </summary>
        /// <param name="FootInput"></param>
        /// <returns></returns>
        public static double Feet2Meter(double FootInput)
        {
            return Math.Round(FootInput / 3.2808, 1);
        }

        /// <summary>
        /// Umrechnung von Celsius zu Fahrenheits.
        /// </summary>
        /// <param name="CelsiusInput"></param>
        /// <returns></returns>
        public static double Celsius2Fahrenheit(double CelsiusInput)
        {
            return Math.Round((CelsiusInput * 9.0 / 5.0) + 32, 1);
        }
        public static double Nm2LbfFt(double Nm)
        {
            return Math.Round(0.737562 * Nm,  3);
        }
    }
}

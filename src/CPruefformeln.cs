/*
 * Provides numeric helpers to COM clients: water density from temperature, water volume from mass
 * and temperature, and a percentage measurement deviation, plus the name, version and file
 * location of the containing assembly. Each calculation appends a text trace to one shared log
 * string, and GetLogText returns that text and then empties it.
 */
using System;
using System.Runtime.InteropServices;

namespace ExternePruefformeln
{
    //
    //  A dll with custom functions, can be used in validation codes, calculation codes or other
    //
    [Guid("ABFEA02E-6544-4F66-B0AA-35BFEFEA24CB")]
    [ComVisible(true)]
    [ProgId("ExternePruefformel.CPruefformeln")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CPruefformeln
    {
        public string GetName()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        }

        public string GetVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public string GetLocation()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().Location;
        }

        #region Dichte_Von_Wasser_in_kg_pro_m3 FUNCTION

        public double Dichte_Von_Wasser_in_kg_pro_m3(double Temperatur)
        {

            double[] Koeff = new double[] {
                999.83952, 
                16.952577 ,
                -7.9905127 * 0.001, 
                -4.6241757 * 0.00001 ,
                1.0584601  * 0.0000001 ,
                -2.8103006  * 0.0000000001
            };

            double K6 = 16.887236 * 0.001;

            double Dichte = 0;
            int i;
            // Sums Koeff[0] + Koeff[1]·T + … + Koeff[5]·T^5. The loop bound 5 matches the six
            // array entries.
            for (i = 0; i <= 5; i++)
            {
                Dichte = Dichte + Koeff[i] * Math.Pow(Temperatur, i);
            }
            // At T = 0 the divisor is 1 and only Koeff[0] remains, so the density is 999.83952
            // kg/m³.
            Dichte = Dichte / (1 + K6 * Temperatur);

            mlogtext += "externe DLL Funktion Dichte_Von_Wasser_in_kg_pro_m3(" + Temperatur + ") =  " + Dichte + "\n";
            return Dichte;

        }

        #endregion


        #region Volumen_Von_Wasser_in_m3 FUNCTION

        public double Volumen_Von_Wasser_in_m3(double Gewicht_in_kg, double TemperaturCelsius)
        {
            // The density call writes its own log entry first. Example: 1 kg at 0 °C gives 1 /
            // 999.83952 ≈ 0.0010002 m³.
            double Dichte = Dichte_Von_Wasser_in_kg_pro_m3(TemperaturCelsius);
            double Volumen_Von_Wasser_in_m3 = Gewicht_in_kg / Dichte;

            mlogtext += "externe DLL Funktion Volumen_Von_Wasser_in_m3: " +
                "\n  (in) Gewicht_in_kg=" + Gewicht_in_kg.ToString() +
                "\n  (in) TemperaturCelsius =" + TemperaturCelsius.ToString() +
                "\n (out) Volumen = Gweicht_in_kg / Dichte_Von_Wasser_in_kg_pro_m3(TemperaturCelsius) = " + Gewicht_in_kg + "/" + Dichte + "=" + Volumen_Von_Wasser_in_m3 + " m³";
            return Volumen_Von_Wasser_in_m3;

        }

        #endregion

        public double GetRelativeMessabweichungInProzent(double Messwert, double Referenzwert, double ReferenzfehlerInProzent)
        {
            // The reference error is added after scaling, so 101 against 100 with 0.5 gives 1.5. A
            // Referenzwert of 0 yields an infinite or NaN double instead of an exception.
            double Messabweichung = 100 * (Messwert - Referenzwert) / Referenzwert + ReferenzfehlerInProzent;
            mlogtext += "externe DLL Funktion GetRelativeMessabweichungInProzent: " +
                "\n  (in) Messwert=" + Messwert.ToString() +
                "\n  (in) Referenzwert=" + Referenzwert.ToString() +
                "\n  (in) ReferenzfehlerInProzent=" + ReferenzfehlerInProzent.ToString() +
                "\n (out) Messabweichung = 100 * (Messwert - Referenzwert) / Referenzwert + ReferenzfehlerInProzent = " + Messabweichung + " % "
                ;
            return Messabweichung;
        }



        #region 
        public string GetLogText()
        {
            // Copies the log before clearing it, so a second call with no calculations in between
            // returns an empty string.
            string r = mlogtext;
            mlogtext = "";
            return r;
        }

        #endregion
        /// <summary>
        /// Nothing else trims this log, so it keeps growing until GetLogText is called.
        /// </summary>
        private string mlogtext = "";
    }
}

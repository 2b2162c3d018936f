/*
 * Reads NMEA sentences from a serial port configured in GlobalData.Global.Settings.gps. Each
 * accepted $GPGGA line becomes a Gauss-Krüger easting, northing and height stored in
 * GlobalData.Global.gpsData. InitPort closes any previous port, opens a new one and hooks
 * serialPort_DataReceived, which reads a line only while gps_state is Idle and otherwise empties
 * the input buffer. TransformGPSData splits the sentence, converts degrees and minutes to decimal
 * degrees and calls TransformWGS84ToGaussKrueger, which applies a seven-parameter datum shift onto
 * the Bessel ellipsoid and then the Gauss-Krüger projection. On success gps_state and gps_state2
 * both become NewValue, so later sentences are dropped until gps_state is Idle again.
 */
using System;
using System.Text;
using System.IO.Ports;
using GlobalData;
using System.Globalization;

namespace Dordaren.Classes
{
    public class ClassGPS_COM
    {
        /// <summary>
        /// Assigned only by InitPort, and only after the configured name was found among the
        /// system's ports; stays null until then.
        /// </summary>
        private SerialPort priv_comPort;

        /// <summary>
        /// Initialisiert den GPS-Port
        /// Alter Port wird geschlossen, die Einstellungen neu geladen
        /// und ein neuer Port geöffnet.
        /// </summary>
        /// <returns>Fehler bzw. String.Empty</returns>
        public string InitPort()
        {
            #region Schließe GPS-Port, falls offen
            // Closing first detaches the handler from an open old port, so it stops writing
            // gpsData before a new port object replaces it.
            ClosePort();
            #endregion
            #region Überprüfen, ob Port überhaupt unter Windows verfügbar ist
            bool foundPort = false;
            foreach (string pn in SerialPort.GetPortNames())
            {
                if (pn == GlobalData.Global.Settings.gps.port)
                {
                    foundPort = true;
                    break;
                }
            }
            // A configured port that is not present is not treated as an error: the method returns
            // an empty string with no port open, and no GPS data arrives.
            if (!foundPort)
            {
                /* Applikation läuft im Trockentest > GPS-Port nicht verfügbar */
                return string.Empty;
            }
            #endregion
            #region Einlesen der Parity
            // Any parity text other than the five listed lower-case values leaves Parity.None.
            Parity p = Parity.None;
            if (GlobalData.Global.Settings.gps.parity == "none")
                p = Parity.None;
            if (GlobalData.Global.Settings.gps.parity == "even")
                p = Parity.Even;
            if (GlobalData.Global.Settings.gps.parity == "odd")
                p = Parity.Odd;
            if (GlobalData.Global.Settings.gps.parity == "mark")
                p = Parity.Mark;
            if (GlobalData.Global.Settings.gps.parity == "space")
                p = Parity.Space;
            #endregion Einlesen der Parity
            #region Port öffnen
            // serialPort neu initialisieren
            try
            {
                // The stop-bit setting is cast straight to StopBits, so its numeric value selects
                // the enum member; argument errors from the constructor come back as the returned
                // message.
                priv_comPort = new SerialPort(GlobalData.Global.Settings.gps.port, GlobalData.Global.Settings.gps.baudrate,
                    p, GlobalData.Global.Settings.gps.dataBits, (StopBits)GlobalData.Global.Settings.gps.stopBits);
            }
            catch (Exception e)
            {
                return "GPS-Port: " + e.Message;
            }
            priv_comPort.RtsEnable = false;
            priv_comPort.DtrEnable = false;
            priv_comPort.Handshake = Handshake.None;
            priv_comPort.Encoding = System.Text.Encoding.GetEncoding(437);
            // The handler is attached before Open so no data event is missed; SerialPort raises it
            // on a worker thread, not the UI thread.
            priv_comPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort_DataReceived);
            try
            {
                priv_comPort.Open();
            }
            catch (Exception e)
            {
                return "GPS-Port: " + e.Message;
            }
            #endregion Port öffnen
            return string.Empty;
        }

        public void ClosePort()
        {
            #region Schließe GPS-Port, falls offen
            // Both guards make this a no-op for a port never created or already closed; the
            // handler is detached only on the path that also closes the port.
            if (priv_comPort == null)
                return;
            if (!priv_comPort.IsOpen)
                return;
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler added in InitPort.
            priv_comPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(serialPort_DataReceived);
            priv_comPort.Close();
            #endregion
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string indata = null;

            // Events can still arrive while or after the port closes, so a closed port is ignored
            // here.
            if (!priv_comPort.IsOpen)
                return;

            /* Bereits GPS-Wert vorhanden => keine neuen GPS-Werte übernehmen 
             * (eigentlich sporadisches überlesen reichlich!)
             * => Port leeren und Funktion zurückkehren */
            if (GlobalData.Global.gpsData.gps_state != Global.GPS_State.Idle)
            {
                // Emptying the buffer drops sentences that arrived meanwhile, so the first read
                // after gps_state returns to Idle starts on fresh data.
                try { priv_comPort.DiscardInBuffer(); }
                catch (System.IO.IOException ioe)
                { Global.LastException = ioe.Message; }
                return;
            }
            #region Lese Daten der seriellen Schnittstelle
            // ReadLine blocks until a newline arrives; an IOException leaves indata null and
            // stores its message in Global.LastException.
            try { indata = priv_comPort.ReadLine(); }
            catch (System.IO.IOException ioe)
            { Global.LastException = ioe.Message; }
            #endregion
            // $GPGGA-Block herausbekommen
            #region Transformation in globale Variablen
            if (indata != null && indata.Contains("$GPGGA"))
            {
                // Any nonzero result clears Last_GPS_Frame and leaves the state flags unchanged.
                // That covers 1 for a malformed sentence or a failed conversion, and -1 for
                // coordinates under one degree.
                if (TransformGPSData(indata) != 0)
                {
                    GlobalData.Global.gpsData.Last_GPS_Frame = null;
                    return;
                }
                else
                    GlobalData.Global.gpsData.Last_GPS_Frame = indata;
                // Both flags are set only after TransformGPSData has written ceast, cnorth and
                // choehe, so a reader that sees NewValue finds the coordinates already updated.
                GlobalData.Global.gpsData.gps_state = Global.GPS_State.NewValue;
                GlobalData.Global.gpsData.gps_state2 = Global.GPS_State.NewValue;
            }
            #endregion
        }

        /// <summary>
        /// Transformiert einen GPS-Datenstring in Kartesische Koordinaten sowie Normalhöhe
        /// </summary>
        /// <param name="GPSstring">GPS-Datenstring</param>
        /// <returns></returns>
        private int TransformGPSData(string GPSstring)
        {
            #region Eingabeprüfung
            if (GPSstring == null)
                return 1;
            #endregion
            // set estreifen
            switch (GlobalData.Global.Settings.gps.estreifenIndex)
            {
                // The index selects the central meridian in degrees. For any other index estreifen
                // keeps its stored value, which is the only way the 13.0 and 16.0 cases in the
                // transformation can be reached.
                case 0:
                    GlobalData.Global.Settings.gps.estreifen = 6.0;
                    break;
                case 1:
                    GlobalData.Global.Settings.gps.estreifen = 9.0;
                    break;
                case 2:
                    GlobalData.Global.Settings.gps.estreifen = 12.0;
                    break;
                case 3:
                    GlobalData.Global.Settings.gps.estreifen = 15.0;
                    break;
            }


            #region GPS-Datenstring in Felder zerlegen mittels Strings.split()
            string[] GPSword;
            double lat, lat_degree, lat_min;
            double lon, lon_degree, lon_min;
            double geoidH;
            #region splitten anhand von Komma-Zeichen
            // Splits on ',' and '*'. GGA fields used: [2] latitude, [4] longitude, [9] altitude,
            // [11] geoid separation.
            GPSword = GPSstring.Split(new Char[] { ',', '*' });
            // Fewer than twelve fields means the geoid separation at index 11 is missing, and the
            // sentence is rejected.
            if (GPSword.Length < 12)
                return 1;
            // The whole first field must match, so text in front of $GPGGA on the same line, which
            // passed the caller's Contains check, fails here.
            if (!String.Equals("$GPGGA", GPSword[0]))
                return 1;
            #endregion splitten anhand von Komma-Zeichen
            #region Felder in Arrayvariablen schreiben
            try
            {
                // Latitude ddmm.mmmm is split into whole degrees and minutes: e.g. 4807.038 gives
                // 48 and 7.038, and 48 + 7.038/60 = 48.1173 degrees. Longitude dddmm.mmmm is
                // handled the same way.
                lat_degree = Math.Floor(Double.Parse(GPSword[2], CultureInfo.InvariantCulture) / 100);
                lat_min = Double.Parse(GPSword[2], CultureInfo.InvariantCulture) - lat_degree * 100;
                lon_degree = Math.Floor(Double.Parse(GPSword[4], CultureInfo.InvariantCulture) / 100);
                lon_min = Double.Parse(GPSword[4], CultureInfo.InvariantCulture) - lon_degree * 100;
                lat_degree = lat_degree + lat_min / 60;
                lon_degree = lon_degree + lon_min / 60;
                // Altitude plus the geoid separation gives the height passed to the
                // transformation; an empty separation is skipped. An empty or non-numeric position
                // or altitude throws, and the method returns 1.
                geoidH = Double.Parse(GPSword[9], CultureInfo.InvariantCulture);
                if (!String.Equals("", GPSword[11]))
                    geoidH += Double.Parse(GPSword[11], CultureInfo.InvariantCulture);
            }
            catch
            {
                return 1;
            }
            #endregion
            #endregion GPS-Datenstring in Felder zerlegen mittels Strings.split()
            lat = lat_degree;
            lon = lon_degree;
            // Hemisphere letters are not read, so every value is taken as positive. Anything under
            // one degree, including an empty-fix zero, returns -1.
            if (lat < 1 || lon < 1)
            {
                #region keine gültigen Rohdaten (keine Gültigkeit / Fundamentalstation etc.)
                return -1;
                #endregion
            }
            #region Rechenteil
            double East, North, Height;
            East = North = Height = 0;
            // On failure all three coordinates are zeroed before returning 1, so values from an
            // earlier sentence are not kept.
            if (TransformWGS84ToGaussKrueger(lat, lon, geoidH, ref East, ref North, ref Height) != 0)
            {
                GlobalData.Global.gpsData.ceast = 0.0;
                GlobalData.Global.gpsData.cnorth = 0.0;
                GlobalData.Global.gpsData.choehe = 0.0;
                return 1;
            }
            else
            {
                GlobalData.Global.gpsData.ceast = East;
                GlobalData.Global.gpsData.cnorth = North;
                GlobalData.Global.gpsData.choehe = Height;
            }
            #endregion Rechenteil
            return 0;
        }

        /// <summary>
        /// Transformiert WGS84-Koordinaten (Grad) über eine 7-Parameter-Transformation
        /// in Gauß-Krüger-Koordinaten des Bessel-Ellipsoids
        /// </summary>
        /// <returns>0 bei Erfolg, sonst 1</returns>
        private int TransformWGS84ToGaussKrueger(double lat, double lon, double hgeo, ref double ceast, ref double cnorth, ref double hgeod)
        {
            try
            {
                #region Parameter einlesen
                // Atan(1)/45 is π/180. Rotations given in arc-seconds are turned into radians
                // below.
                double degToRad = Math.Atan(1.0) / 45.0;
                double secToRad = degToRad / 3600.0;
                double aBes = GlobalData.Global.Settings.gps.eabes;
                // efbes and efwgs hold inverse flattening, so f = 1/efbes and the semi-minor axis
                // is a·(1 − f).
                double fBes = 1.0 / GlobalData.Global.Settings.gps.efbes;
                double bBes = (fBes * aBes - aBes) * -1.0;
                double dx = GlobalData.Global.Settings.gps.edx;
                double dy = GlobalData.Global.Settings.gps.edy;
                double dz = GlobalData.Global.Settings.gps.edz;
                double rotX = GlobalData.Global.Settings.gps.eex;
                double rotY = GlobalData.Global.Settings.gps.eey;
                double rotZ = GlobalData.Global.Settings.gps.eez;
                // edm is in parts per million: e.g. 5 gives dm = 5e-6 and helmertScale = 1/(1 +
                // 5e-6).
                double dm = GlobalData.Global.Settings.gps.edm / 1e6;
                double meridian = GlobalData.Global.Settings.gps.estreifen;
                // A strip value of 13.0 or 16.0 is replaced by 13⅓ or 16⅓ degrees as the central
                // meridian; other values are used unchanged.
                if (GlobalData.Global.Settings.gps.estreifen == 13.0)
                    meridian = 13.333333333333334;
                if (GlobalData.Global.Settings.gps.estreifen == 16.0)
                    meridian = 16.333333333333332;
                double aWgs = GlobalData.Global.Settings.gps.eawgs;
                double fWgs = 1.0 / GlobalData.Global.Settings.gps.efwgs;
                double e2Bes = (aBes * aBes - bBes * bBes) / (aBes * aBes);
                double e2Wgs = 2.0 * fWgs - fWgs * fWgs;
                rotX *= secToRad;
                rotY *= secToRad;
                rotZ *= secToRad;
                double helmertScale = 1.0 / (1.0 + dm);
                meridian *= degToRad;
                #endregion

                #region WGS84 geografisch -> kartesisch
                // Geographic WGS84 coordinates become geocentric X, Y, Z using the prime-vertical
                // radius n and the ellipsoidal height.
                lat = degToRad * lat;
                lon = degToRad * lon;
                double sinLat = Math.Sin(lat);
                double n = aWgs / Math.Sqrt(1.0 - e2Wgs * sinLat * sinLat);
                double p = (n + hgeo) * Math.Cos(lat);
                double x = p * Math.Cos(lon);
                double y = p * Math.Sin(lon);
                double z = (n * (1.0 - e2Wgs) + hgeo) * sinLat;
                #endregion

                #region 7-Parameter-Transformation
                double x0 = x;
                double y0 = y;
                double z0 = z;
                // Small-angle Helmert transformation: the rotations enter as first-order terms,
                // the rotated vector is multiplied by 1/(1 + dm), and then the shifts are added.
                x = dx + helmertScale * (x0 + rotZ * y0 - rotY * z0);
                y = dy + helmertScale * (-rotZ * x0 + y0 + rotX * z0);
                z = dz + helmertScale * (rotY * x0 - rotX * y0 + z0);
                #endregion

                #region Bessel kartesisch -> geografisch
                double nBes = aBes / Math.Sqrt(1.0 - e2Bes * Math.Sin(lat) * Math.Sin(lat));
                // Height is derived from the shifted z and the input latitude, before the Bessel
                // latitude is iterated.
                hgeod = z / Math.Sin(lat) - nBes * (1.0 - e2Bes);
                double pi = 4.0 * Math.Atan(1.0);
                double rho = Math.Sqrt(x * x + y * y);
                // rho and 1 − e² are clamped away from zero to keep the divisions below finite.
                if (Math.Abs(rho) < 0.0001)
                    rho = 0.0001;
                double temp = 1.0 - e2Bes;
                if (Math.Abs(temp) < 5e-12)
                    temp = 5e-12;
                // For positive 1 − e² this is π/2 − atan(ρ(1 − e²)/z), i.e. atan(z/(ρ(1 − e²))),
                // the start value of the latitude iteration.
                if (temp > 0.0)
                    lat = pi - Math.Atan(temp / z * rho) - pi / 2.0;
                else if (temp == 0.0)
                    lat = pi - Math.Atan(temp / z * rho);
                else
                    lat = pi - Math.Atan(temp / z * rho) + pi / 2.0;

                double lastLat = 99999.0;
                // A negative start latitude, meaning a point south of the equator, makes the
                // method return 1.
                if (lat < 0.0)
                    return 1;
                // Fixed-point iteration lat = atan((z + e²·n·sin lat)/ρ) runs until two successive
                // values differ by at most 5e-10 rad. lastLat starts far out of range, so the loop
                // runs at least once.
                while (Math.Abs(lastLat - lat) > 5e-10)
                {
                    lastLat = lat;
                    sinLat = Math.Sin(lat);
                    n = aBes / Math.Sqrt(1.0 - e2Bes * sinLat * sinLat);
                    double zCorr = z + e2Bes * n * sinLat;
                    if (zCorr > 0.0)
                        lat = pi - Math.Atan(rho / zCorr) - pi / 2.0;
                    else if (zCorr == 0.0)
                        lat = pi - Math.Atan(rho / zCorr);
                    else
                        lat = pi - Math.Atan(rho / zCorr) + pi / 2.0;
                }

                temp = y;
                if (Math.Abs(temp) < 5e-12)
                    temp = 5e-12;
                // For y > 0 this is π/2 − atan(x/y), the angle of (x, y) measured from the X axis;
                // y is clamped away from zero like rho above.
                if (temp > 0.0)
                    lon = pi - Math.Atan(x / temp) - pi / 2.0;
                else if (temp == 0.0)
                    lon = pi - Math.Atan(x / temp);
                else
                    lon = pi - Math.Atan(x / temp) + pi / 2.0;
                #endregion

                #region Gauß-Krüger-Abbildung
                double radToDeg = 45.0 / Math.Atan(1.0);
                double scale = 1.0;
                double b = aBes * Math.Sqrt(1.0 - e2Bes);
                // n1 is the third flattening, and c0 to c8 are the series coefficients of the
                // meridian arc length from the equator to lat.
                double n1 = (aBes - b) / (aBes + b);
                double c0 = 1.0 + n1 * n1 / 4.0 + n1 * n1 * n1 * n1 / 64.0;
                double c2 = 1.5 * (n1 - n1 * n1 * n1 / 8.0);
                double c4 = 0.9375 * (n1 * n1 - n1 * n1 * n1 * n1 / 4.0);
                double c6 = 0.72916666666 * (n1 * n1 * n1);
                double c8 = 0.615234375 * (n1 * n1 * n1 * n1);
                double arc = c0 * lat - c2 * Math.Sin(2.0 * lat);
                arc = arc + c4 * Math.Sin(4.0 * lat) - c6 * Math.Sin(6.0 * lat) + c8 * Math.Sin(8.0 * lat);
                arc = arc * aBes / (1.0 + n1);

                // l is the longitude difference from the central meridian in radians; all series
                // terms below are powers of it.
                double l = lon - meridian;
                double cos2 = Math.Cos(lat) * Math.Cos(lat);
                double cos3 = cos2 * Math.Cos(lat);
                double cos4 = cos3 * Math.Cos(lat);
                double cos5 = cos4 * Math.Cos(lat);
                double t2 = Math.Tan(lat) * Math.Tan(lat);
                double t4 = t2 * t2;
                double eta2 = e2Bes * Math.Cos(lat) * Math.Cos(lat) / (1.0 - e2Bes);
                double eta4 = eta2 * eta2;
                n = aBes / Math.Sqrt(1.0 - e2Bes * Math.Sin(lat) * Math.Sin(lat));

                // The northing series is formed divided by n and multiplied back at the end, so
                // cnorth = arc + n·(terms in l², l⁴, l⁶).
                double north = arc / n + l * l * Math.Sin(lat) * Math.Cos(lat) / 2.0;
                double north2 = north + l * l * l * l * Math.Sin(lat) * cos3 / 24.0 * (5.0 - t2 + 9.0 * eta2 + 4.0 * eta4);
                double coeffNorth = 61.0 - 58.0 * t2 + t4 + 270.0 * eta2 - 330.0 * t2 * eta2 + 445.0 * eta4;
                north = north2 + l * l * l * l * l * l * Math.Sin(lat) * cos5 / 720.0 * coeffNorth;
                cnorth = scale * n * north;

                double east = l * Math.Cos(lat) + l * l * l * cos3 / 6.0 * (1.0 - t2 + eta2);
                double coeffEast = 5.0 - 18.0 * t2 + t4 + 14.0 * eta2 - 58.0 * t2 * eta2 + 13.0 * eta4;
                double east2 = east + l * l * l * l * l * cos5 / 120.0 * coeffEast;
                // Easting is the series in l, l³ and l⁵ times n, with scale fixed at 1.
                ceast = scale * n * east2;
                // Adds a 500 km false easting plus meridian/3 millions as the zone prefix: e.g. a
                // 9° meridian gives (0.5 + 3)·1e6 = 3,500,000 m.
                ceast = ceast + (0.5 + meridian * radToDeg / 3.0) * 1e6;
                #endregion
            }
            catch
            {
                // Any exception is reported as 1, with hgeod possibly already written; the caller
                // then zeroes all three outputs.
                return 1;
            }
            return 0;
        }

    }
}

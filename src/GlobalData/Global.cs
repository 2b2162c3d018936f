/*
 * Keeps program-wide state in static fields: settings, connection and run flags, plot geometry and
 * the active colors. ColorSchemaInit picks one of three color sets from Settings by lastColorChema
 * and scales it by brightness. It then builds colorSchema, a 65536-entry table of gradients
 * between ten drawingColors that maps sonar values to pixel colors. It must run before the plot
 * reads colorSchema or plot_Back.
 */
using Dordaren.Classes;
using System;
using System.Drawing;
using System.IO;

namespace GlobalData
{
    public static class Global
    {
        public const String INIFILE = "zenroVo.ini";
        public const int HEADERVERSION = 6;

        public static ClassSettings Settings = new ClassSettings();

        public static String LastException;

        public enum Event
        {
            Invalid,
            Start,
            Stop,
            Marker
        }

        public enum EventState
        {
            Idle,
            NewValue,
            Synced
        }

        public enum GPS_State
        {
            Idle,
            NewValue,
            Synced
        }

        public struct GPS_data
        {
            public string Last_GPS_Frame;
            public DateTime Time;
            public GPS_State gps_state;
            public GPS_State gps_state2;
            public Double ceast;
            public Double cnorth;
            public Double choehe;
        }

        public static Color backColor, textColor, ctrlColor, plot_Back, depthColor, scaleColor;
        public static Color[] drawingColors;

        public static void ColorSchemaInit()
        {
            // Farben übernehmen
            switch (Global.Settings.lastColorChema)
            {
                // Any value other than 1, 2 or 3 keeps the colors the fields already hold.
                case 1:
                    backColor = Global.Settings.backColorDay;
                    textColor = Global.Settings.textColorDay;
                    ctrlColor = Global.Settings.ctrlColorDay;
                    depthColor = Global.Settings.depthColorDay;
                    scaleColor = Global.Settings.scaleColorDay;
                    plot_Back = Global.Settings.plot_BackDay;
                    drawingColors = Global.Settings.drawingColorsDay;
                    break;

                case 2:
                    backColor = Global.Settings.backColorFog;
                    textColor = Global.Settings.textColorFog;
                    ctrlColor = Global.Settings.ctrlColorFog;
                    depthColor = Global.Settings.depthColorFog;
                    scaleColor = Global.Settings.scaleColorFog;
                    plot_Back = Global.Settings.plot_BackFog;
                    drawingColors = Global.Settings.drawingColorsFog;
                    break;

                case 3:
                    backColor = Global.Settings.backColorNight;
                    textColor = Global.Settings.textColorNight;
                    ctrlColor = Global.Settings.ctrlColorNight;
                    depthColor = Global.Settings.depthColorNight;
                    scaleColor = Global.Settings.scaleColorNight;
                    plot_Back = Global.Settings.plot_BackNight;
                    drawingColors = Global.Settings.drawingColorsNight;
                    break;
            }

            // Helligkeit anpassen
            backColor = Color.FromArgb(backColor.R * brightness / 100, backColor.G * brightness / 100, backColor.B * brightness / 100);
            // Brightness is a percentage applied to each channel. Example: red 200 at 50 gives
            // 100.
            textColor = Color.FromArgb(textColor.R * brightness / 100, textColor.G * brightness / 100, textColor.B * brightness / 100);
            ctrlColor = Color.FromArgb(ctrlColor.R * brightness / 100, ctrlColor.G * brightness / 100, ctrlColor.B * brightness / 100);
            plot_Back = Color.FromArgb(plot_Back.R * brightness / 100, plot_Back.G * brightness / 100, plot_Back.B * brightness / 100);
            depthColor = Color.FromArgb(depthColor.R * brightness / 100, depthColor.G * brightness / 100, depthColor.B * brightness / 100);
            scaleColor = Color.FromArgb(scaleColor.R * brightness / 100, scaleColor.G * brightness / 100, scaleColor.B * brightness / 100);

            // Resetting to fixed base colors before scaling keeps repeated calls from compounding
            // the dimming.
            colorRed = Color.Red;
            colorYellow = Color.Yellow;
            colorGreen = Color.LightGreen;
            colorRed = Color.FromArgb(colorRed.R * brightness / 100, colorRed.G * brightness / 100, colorRed.B * brightness / 100);
            colorYellow = Color.FromArgb(colorYellow.R * brightness / 100, colorYellow.G * brightness / 100, colorYellow.B * brightness / 100);
            colorGreen = Color.FromArgb(colorGreen.R * brightness / 100, colorGreen.G * brightness / 100, colorGreen.B * brightness / 100);

            // Farben zuweisen: Verlauf zwischen je zwei Stützfarben
            colorSchema = new Color[256 * 256];
            int i, j;

            // There are nine segments of 7281 entries each, filling indexes 0–65528, so
            // drawingColors needs at least ten entries. Example: halfway, j 3640, red going from
            // 255 to 0 gives 255 − 127 = 128.
            for (i = 0; i < 9; i++)
            {
                Color colorFrom = drawingColors[i];
                Color colorTo = drawingColors[i + 1];

                for (j = 0; j < 7281; j++)
                {
                    byte red = (byte)(colorFrom.R - (colorFrom.R - colorTo.R) * j / 7281);
                    byte green = (byte)(colorFrom.G - (colorFrom.G - colorTo.G) * j / 7281);
                    byte blue = (byte)(colorFrom.B - (colorFrom.B - colorTo.B) * j / 7281);

                    // The gradient entries are dimmed here because drawingColors was not scaled
                    // above.
                    red = (byte)(red * brightness / 100);
                    green = (byte)(green * brightness / 100);
                    blue = (byte)(blue * brightness / 100);

                    colorSchema[i * 7281 + j] = Color.FromArgb(red, green, blue);
                }
            }

            // Rest mit der letzten Farbe auffüllen
            for (i = 9 * 7281; i < 256 * 256; i++)
            {
                // Indexes 65529–65535 repeat entry 65528, the end of the last gradient.
                colorSchema[i] = colorSchema[9 * 7281 - 1];
            }
        }

        /// <summary>
        /// The number of DrawValues calls for the selected channel that are skipped between screen
        /// refreshes.
        /// </summary>
        public static int multipleplotcount = 0;
        public const int HIDDEN = 0;
        public const int SONARCHART = 1;
        public const int PROFILCHART = 2;

        public static String FirmwareInfo_Linux = "unbekannt";
        public static String FirmwareInfo_DSP1 = "unbekannt";
        public static String FirmwareInfo_DSP2 = "unbekannt";
        public static String FirmwareInfo_FPGA = "unbekannt";
        public static int FirmwareInfo_Headerversion = 0;

        /// <summary>
        /// Height of the bottom band used for marker text; scaleMargin is the top band above the
        /// sonar rows.
        /// </summary>
        public static int MarkerMargin = 100;
        public static int scaleMargin = 5;
        public static int ScaleSize = 60;
        /// <summary>
        /// Set by PicturesInit from the PictureBox height and used as the number of sonar rows per
        /// column.
        /// </summary>
        public static int drawPoints = 0;

        public static Color colorRed = Color.OrangeRed;
        public static Color colorYellow = Color.Yellow;
        public static Color colorGreen = Color.LightGreen;

        /// <summary>
        /// A percentage; 100 leaves the colors unchanged.
        /// </summary>
        public static int brightness = 100;
        public static FileStream fsCh1, fsCh2;
        public static string strCurrentSaveDirectory;
        public static bool tryToReconnect = false;

        public static bool run = true;
        public static bool save = false;
        public static bool replay = false;
        public static bool replay_pause = false;
        public static bool blink = false;
        public static int frameCounter = 0;
        public static int eventCounter = 0;

        public static EventState intEventState = EventState.Idle;
        public static EventState extEventState = EventState.Idle;

        /// <summary>
        /// The index of the channel shown on screen, used with the four-entry per-channel arrays.
        /// </summary>
        public static int Channel = 1;
        /// <summary>
        /// Per channel, the y positions of the scale lines drawn across the plot.
        /// </summary>
        public static int[][] scalePoints = new int[4][];
        public static float[] smoothedDepth = new float[4];
        public static bool importExPortInitialized = false;
        public static bool gpsPortInitialized = false;
        public static bool sonarInitialized = false;
        public static Color[] colorSchema;
        public static bool NewPlayerFile = false;
        public static Event intEvent = Event.Invalid;
        public static Event extEvent = Event.Invalid;
        public static GPS_data gpsData;
        /// <summary>
        /// Written from the serial port's receive thread.
        /// </summary>
        public static string last_ImportExPort_Frame;
    }
}

/*
 * Holds the application's settings as public fields and maps them to and from an INI file through
 * an ini-file object. The constructor builds that object from the startup directory and calls
 * LoadSettings at once, so every field has a value as soon as construction finishes. LoadSettings
 * first loads the file, then reads each key with a hard-coded default. If the load reports
 * failure, it hands off to SaveSettings. SaveSettings writes every field back, saves the file and
 * calls LoadSettings again, so each save ends with a fresh read.
 */
using System;
using IniFile;
using System.Drawing;
using System.Windows.Forms;

namespace Dordaren.Classes
{
    /// <summary>
    /// Callers share one instance and read or change its public fields directly; nothing reaches
    /// the INI file until SaveSettings runs, and changes made to the file outside this class only
    /// show up after LoadSettings.
    /// </summary>
    public class ClassSettings
    {
        /// <summary>
        /// The single ini-file object used by GetColor, LoadSettings and SaveSettings; it is
        /// created once in the constructor and never replaced, so every load and save goes to the
        /// same path.
        /// </summary>
        IniFile.ClassIniFile iFile;

        //********************* public structures

        public struct GPS_Settings
        {
            /// <summary>
            /// GPS_Settings is a struct, so the gps field holds its values inline; LoadSettings and
            /// SaveSettings can assign members such as gps.port only because gps is a field. If it
            /// became a property, those member assignments would no longer compile.
            /// </summary>
            public bool activ;
            public string port;
            public int baudrate;
            public string parity;
            public int dataBits;
            public int stopBits;
            public double eawgs;
            public double efwgs;
            public double eabes;
            public double efbes;
            public double edm;
            public double edx;
            public double edy;
            public double edz;
            public double eex;
            public double eey;
            public double eez;
            public double estreifen;
            public int estreifenIndex;
        }

        /// <summary>
        /// A value-type group with the same serial-port members as GPS_Settings plus two UDP
        /// options; it is stored in the INI section "Import/Export", which contains a slash.
        /// </summary>
        public struct Import_Export_Settings
        {
            public bool activ;
            public string port;
            public int baudrate;
            public string parity;
            public int dataBits;
            public int stopBits;
            //QINSY
            public bool qinsy_activ;
            public int qinsy_udp_port;
        }	
	

        //******************** public variables
        public string DirectoryProcessdata;
        /// <summary>
        /// Both directory fields default to "C:\\" when their key is missing; SaveSettings writes
        /// DirectoryProcessdata before PlaybackPath, the reverse of the order LoadSettings reads
        /// them in.
        /// </summary>
        public string PlaybackPath;

        //********************************* TAGESMODUS COLORS

        //App  
        public Color backColorDay;
        public Color textColorDay;
        public Color ctrlColorDay;
        //Plot
        public Color depthColorDay;
        public Color scaleColorDay;
        public Color plot_BackDay; // Farbe der Fläche hinter den Teiplots
        /// <summary>
        /// Each of the three drawingColors arrays has exactly ten entries, indexed 0 to 9.
        /// LoadSettings fills them from keys with the same digit suffix, and SaveSettings writes
        /// them back in a fixed loop of ten.
        /// </summary>
        public Color[] drawingColorsDay;

        //********************************* NEBELMODUS COLORS

        //App  
        public Color backColorFog;
        public Color textColorFog;
        public Color ctrlColorFog;
        //Plot
        public Color depthColorFog;
        public Color scaleColorFog;
        public Color plot_BackFog; // Farbe der Flaeche hinter den Teiplots
        public Color[] drawingColorsFog;

        //********************************* NACHTMODUS COLORS

        //App  
        public Color backColorNight;
        public Color textColorNight;
        public Color ctrlColorNight;
        //Plot
        public Color depthColorNight;
        public Color scaleColorNight;
        public Color plot_BackNight; // Farbe der Fläche hinter den Teiplots
        public Color[] drawingColorsNight;

        //******************* Read-MODUS

        public int lastColorChema = 1; //Zwischenspeicher für letzte Farbeinstellung

        //******************** Contrast-Settings
        public int[] iContrast = new int[3];
        
        //******************** Echolot - Variabeln

        // ********************************* Computerteil
        public string NET_IP;
        public bool ch1_Aktiv;
        public bool ch2_Aktiv;
        /// <summary>
        /// The reference channel as an integer; LoadSettings defaults it to 1 and nothing here
        /// checks it against the two channel flags above.
        /// </summary>
        public int refChannel;
        public bool bSmoothDepth;

        // ********************************* Echolotparameter
        public int iPingrate_Hz;
        /// <summary>
        /// Values in this group are integers in the unit their names carry, for example the default
        /// 1410000 mm per second is 1410 m per second, so callers must convert before mixing them
        /// with metres or seconds.
        /// </summary>
        public int iSoundspeed_mm_per_sec;
        public int iTransducerOffset_mm;
        public int iScanStart_mm;
        public int iScanEnd_mm;
        public int iAnalysisStartCh1_mm;
        public int iAnalysisStartCh2_mm;

        //--- Schallkopf-Parameter

        // CH - 1

        public bool bExtTrigCh1;
        public int iPredelayCh1_us;
        public int iFreqCh1_kHz;
        public int iNumOfBurstsCh1;
        public bool bAttenuationCh1;
        public int iTypeOfGainCh1;
        public int iGainValueCh1;
        public int iMinAllowedFreqCh1_kHz;

        // CH - 2

        public bool bExtTrigCh2;
        public int iPredelayCh2_us;
        public int iFreqCh2_kHz;
        public int iNumOfBurstsCh2;
        public bool bAttenuationCh2;
        public int iTypeOfGainCh2;
        public int iGainValueCh2;
        public int iMinAllowedFreqCh2_kHz;

        // GPS - Optionen
        public GPS_Settings gps;

        //Export - Optionen
        public Import_Export_Settings import_Export;


        // Sonstige Optionen
        public bool bDrawDepth;

        /// <summary>
        /// The backing field starts as false. The public setter never stores the value it is given,
        /// so once LoadSettings has assigned bListenOnly, this field holds true.
        /// </summary>
        private bool bListenOnly_Private;
        public bool bListenOnly
        {
            get
            {
                return bListenOnly_Private;
            }
            // Any assignment, including the one in LoadSettings from the INI key, ends with the
            // backing field set to true whatever value was passed.
            set
            {
                //Hardwired to true
                bListenOnly_Private = true;
            }
        }

        /// <summary>
        /// The fields from here to the end of this group are read from and written to the "OTHERS"
        /// section, each under a key spelled exactly like the field name.
        /// </summary>
        public bool bReplayShowStartmarker;
        public int iScaleTicks_small_mm;
        public int iScaleTicks_big_mm;
        public int iScaleTicks_length_using_bigticks_mm;
        public int iOsziSize_pixels;
        public bool bBugFix_Windowstart_10nm;
        /// <summary>
        /// The three tick settings are in millimetres; their defaults are 1000 small, 2500 big and
        /// 10500 for the length, following the names.
        /// </summary>
        public bool bDump_Maxvalues;

        //Main Window
        public bool bLinkMinDepth;
        /// <summary>
        /// Window position and size in integer units, defaulting to 50,50 and 1000 by 750; nothing
        /// in this class clamps them to a screen.
        /// </summary>
        public int iWindow_Xpos;
        public int iWindow_Ypos;
        public int iWindow_Xsize;
        public int iWindow_ysize;



        /// <summary>
        /// Creates both option structs, then the ini-file object, then loads. The load must come
        /// last because LoadSettings uses iFile and writes into gps and import_Export.
        /// </summary>
        public ClassSettings()
        {
            gps = new GPS_Settings();
            import_Export = new Import_Export_Settings();
            // The file is expected next to the executable: the startup directory, a backslash and
            // the name held in GlobalData.Global.INIFILE are joined into one path.
            iFile = new IniFile.ClassIniFile(Application.StartupPath + "\\" + GlobalData.Global.INIFILE);
            // Because this call sits in the constructor, a missing file makes construction also
            // run SaveSettings and then a second LoadSettings.
            LoadSettings();
        }


        /// <summary>
        /// Reads a colour from the "Colors" section, where it is stored as comma-separated red,
        /// green and blue decimals, and returns it as an opaque colour. Example: "142,198,229"
        /// gives R=142, G=198, B=229 with alpha 255.
        /// </summary>
        private Color GetColor(string name, string defaultColor)
        {
            string colorString = iFile.GetStringValue("Colors", name, defaultColor);
            // Splitting on commas gives one piece per component; any pieces after the third are
            // ignored, and fewer than three causes an index exception.
            string[] arrayColor = colorString.Split(new char[] { ',' });
            // Convert.ToInt16 throws on text that is not a number. Color.FromArgb with three
            // arguments sets alpha to 255 and throws when a component is outside 0 to 255, so a
            // bad entry in the file ends the whole load with an exception.
            Color col = Color.FromArgb(Convert.ToInt16(arrayColor[0]), Convert.ToInt16(arrayColor[1]), Convert.ToInt16(arrayColor[2]));
            return col;
        }

        /// <summary>
        /// Rereads every setting, overwriting whatever callers set in the fields. The default
        /// passed with each key is the value used when that key is absent. Each call replaces the
        /// colour arrays, so callers still holding the old arrays keep the old colours.
        /// </summary>
        public void LoadSettings()
        {


            // Initliaisiere die Arrays mit jeweils 10 Elementen (0-9)

            drawingColorsDay = new Color[10];
            drawingColorsFog = new Color[10];
            drawingColorsNight = new Color[10];

            // The file has to be loaded before any read below. Its success flag is kept until the
            // end, where false makes LoadSettings save.
            bool bWasLoaded = iFile.Load();

            //---------------- directories

            PlaybackPath = iFile.GetStringValue("Directories", "PlaybackPath", "C:\\");
            // Directory keys live in their own "Directories" section, separate from the "Colors",
            // "Echolot", "GPS", "Import/Export" and "OTHERS" sections used below.
            DirectoryProcessdata = iFile.GetStringValue("Directories", "DirectoryProcessdata", "C:\\");


            //===================================================================================
            //********************************** Farbeinstellungen


            // ********************************* Colors DAY
            //Formcolors
            backColorDay = GetColor("BackColor_D", "255,255,255");
            // Colour defaults are written in the same "R,G,B" text that GetColor parses and
            // SaveSettings produces, so a default and a saved value go through the same code path.
            textColorDay = GetColor("TextColor_D", "0,0,0");
            ctrlColorDay = GetColor("CtrlColor_D", "255,233,216");

            //Plotcolors
            depthColorDay = GetColor("DepthColor_D", "255,0,0");
            scaleColorDay = GetColor("ScaleColor_D", "0,0,0");
            plot_BackDay = GetColor("Plot_Back_D", "255,255,255");
            // The index suffix in each key matches the array slot, for example DrawingColor_D3
            // goes into slot 3. The same is true for the fog and night arrays, and the save loops
            // rely on it.
            drawingColorsDay[0] = GetColor("DrawingColor_D0", "198,225,240");
            drawingColorsDay[1] = GetColor("DrawingColor_D1", "142,198,229");
            drawingColorsDay[2] = GetColor("DrawingColor_D2", "11,132,199");
            drawingColorsDay[3] = GetColor("DrawingColor_D3", "53,165,106");
            drawingColorsDay[4] = GetColor("DrawingColor_D4", "129,230,87");
            drawingColorsDay[5] = GetColor("DrawingColor_D5", "0,152,0");
            drawingColorsDay[6] = GetColor("DrawingColor_D6", "213,21,21");
            drawingColorsDay[7] = GetColor("DrawingColor_D7", "130,0,0");
            drawingColorsDay[8] = GetColor("DrawingColor_D8", "91,0,0");
            drawingColorsDay[9] = GetColor("DrawingColor_D9", "0,0,0");



            // ********************************* Colors FOG
            //Formcolors
            backColorFog = GetColor("BackColor_F", "0,0,138");
            textColorFog = GetColor("TextColor_F", "60,157,255");
            ctrlColorFog = GetColor("CtrlColor_F", "0,192,192");

            //Plotcolors
            depthColorFog = GetColor("DepthColor_F", "255,0,0");
            scaleColorFog = GetColor("ScaleColor_F", "0,81,119");
            plot_BackFog = GetColor("Plot_Back_F", "0,0,65");
            drawingColorsFog[0] = GetColor("DrawingColor_F0", "0,30,80");
            drawingColorsFog[1] = GetColor("DrawingColor_F1", "25,140,255");
            drawingColorsFog[2] = GetColor("DrawingColor_F2", "80,200,180");
            drawingColorsFog[3] = GetColor("DrawingColor_F3", "180,240,70");
            drawingColorsFog[4] = GetColor("DrawingColor_F4", "200,250,50");
            drawingColorsFog[5] = GetColor("DrawingColor_F5", "230,255,40");
            drawingColorsFog[6] = GetColor("DrawingColor_F6", "255,125,10");
            drawingColorsFog[7] = GetColor("DrawingColor_F7", "255,65,0");
            drawingColorsFog[8] = GetColor("DrawingColor_F8", "190,30,0");
            drawingColorsFog[9] = GetColor("DrawingColor_F9", "160,0,0");


            // ********************************* Colors NIGHT
            //Formcolors
            backColorNight = GetColor("BackColor_N", "0,0,0");
            textColorNight = GetColor("TextColor_N", "18,90,224");
            ctrlColorNight = GetColor("CtrlColor_N", "0,111,100");

            //Plotcolors
            depthColorNight = GetColor("DepthColor_N", "255,0,0");
            scaleColorNight = GetColor("ScaleColor_N", "0,0,179");
            plot_BackNight = GetColor("Plot_Back_N", "0,0,0");
            drawingColorsNight[0] = GetColor("DrawingColor_N0", "1,15,25");
            drawingColorsNight[1] = GetColor("DrawingColor_N1", "3,33,50");
            drawingColorsNight[2] = GetColor("DrawingColor_N2", "8,96,145");
            drawingColorsNight[3] = GetColor("DrawingColor_N3", "4,96,74");
            drawingColorsNight[4] = GetColor("DrawingColor_N4", "2,93,31");
            drawingColorsNight[5] = GetColor("DrawingColor_N5", "0,91,0");
            drawingColorsNight[6] = GetColor("DrawingColor_N6", "106,41,2");
            drawingColorsNight[7] = GetColor("DrawingColor_N7", "116,12,12");
            drawingColorsNight[8] = GetColor("DrawingColor_N8", "163,28,3");
            drawingColorsNight[9] = GetColor("DrawingColor_N9", "139,133,18");

            //Zuletzt gewaehltes Farbschema IM READ-Modus
            lastColorChema = iFile.GetIntegerValue("Colors", "LastChema", 2);

            ch1_Aktiv = iFile.GetBoolValue("Echolot", "CH1", true);
            ch2_Aktiv = iFile.GetBoolValue("Echolot", "CH2", true);
            // The two channel flags default to true and the reference channel to 1. The network
            // address defaults to the loopback address 127.0.0.1.
            refChannel = iFile.GetIntegerValue("Echolot", "RefCH", 1);

            NET_IP = iFile.GetStringValue("Echolot", "NET_IP", "127.0.0.1");

            iPingrate_Hz = iFile.GetIntegerValue("Echolot", "iPingrate_Hz", 20);
            // With the defaults, the ping rate is 20 Hz, the scan runs from 0 to 20000 mm, and
            // analysis on both channels starts at 2000 mm.
            iSoundspeed_mm_per_sec = iFile.GetIntegerValue("Echolot", "iSoundspeed_mm_per_sec", 1410000);
            iTransducerOffset_mm = iFile.GetIntegerValue("Echolot", "iTransducerOffset_mm", 0);
            iScanStart_mm = iFile.GetIntegerValue("Echolot", "iScanStart_mm", 0);
            iScanEnd_mm = iFile.GetIntegerValue("Echolot", "iScanEnd_mm", 20000);
            iAnalysisStartCh1_mm = iFile.GetIntegerValue("Echolot", "iAnalysisStartCh1_mm", 2000);
            iAnalysisStartCh2_mm = iFile.GetIntegerValue("Echolot", "iAnalysisStartCh2_mm", 2000);

            // ********************************* Schallkoepfe

            // CH1
            bExtTrigCh1 = iFile.GetBoolValue("Echolot", "bExtTrigCh1", false);
            iPredelayCh1_us = iFile.GetIntegerValue("Echolot", "iPredelayCh1_us", 0);
            // Channel 1 defaults to 200 kHz with a minimum allowed frequency of 150 kHz. Channel 2
            // below defaults to 38 kHz with a minimum of 30 kHz, so each default frequency is
            // above its own minimum.
            iFreqCh1_kHz = iFile.GetIntegerValue("Echolot", "iFreqCh1_kHz", 200);
            iNumOfBurstsCh1 = iFile.GetIntegerValue("Echolot", "iNumOfBurstsCh1", 3);
            bAttenuationCh1 = iFile.GetBoolValue("Echolot", "bAttenuationCh1", false);
            iTypeOfGainCh1 = iFile.GetIntegerValue("Echolot", "iTypeOfGainCh1", 0);
            iGainValueCh1 = iFile.GetIntegerValue("Echolot", "iGainValueCh1", 50);
            iMinAllowedFreqCh1_kHz = iFile.GetIntegerValue("Echolot", "iMinAllowedFreqCh1_kHz", 150);

            // CH2
            bExtTrigCh2 = iFile.GetBoolValue("Echolot", "bExtTrigCh2", false);
            iPredelayCh2_us = iFile.GetIntegerValue("Echolot", "iPredelayCh2_us", 0);
            // Channel 2 reads the same kinds of keys as channel 1, with a Ch2 suffix, and has the
            // same defaults except for the frequency and the minimum frequency.
            iFreqCh2_kHz = iFile.GetIntegerValue("Echolot", "iFreqCh2_kHz", 38);
            iNumOfBurstsCh2 = iFile.GetIntegerValue("Echolot", "iNumOfBurstsCh2", 3);
            bAttenuationCh2 = iFile.GetBoolValue("Echolot", "bAttenuationCh2", false);
            iTypeOfGainCh2 = iFile.GetIntegerValue("Echolot", "iTypeOfGainCh2", 0);
            iGainValueCh2 = iFile.GetIntegerValue("Echolot", "iGainValueCh2", 50);
            iMinAllowedFreqCh2_kHz = iFile.GetIntegerValue("Echolot", "iMinAllowedFreqCh2_kHz", 30);

            // ********************************* GPS - Optionen
            gps.activ = iFile.GetBoolValue("GPS", "activ", false);
            // Members are assigned directly on the gps field; the struct was created empty in the
            // constructor, and every member that has a key is filled here.
            gps.port = iFile.GetStringValue("GPS", "port", "COM1");
            gps.baudrate = iFile.GetIntegerValue("GPS", "baudrate", 9600);
            gps.parity = iFile.GetStringValue("GPS", "parity", "none");
            gps.dataBits = iFile.GetIntegerValue("GPS", "dataBits", 8);
            gps.stopBits = iFile.GetIntegerValue("GPS", "stopBits", 1);

            // Ellipsoideigenschaften gemaess WGS84
            gps.eawgs = iFile.GetDoubleValue("GPS", "eawgs", 6378137); // Halbe Hauptachse
            // Ellipsoid and transformation values are read with GetDoubleValue and kept as
            // doubles. The defaults carry the decimal places shown, and SaveSettings writes them
            // back with SetDoubleValue.
            gps.efwgs = iFile.GetDoubleValue("GPS", "efwgs", 298.2572235638); // Abplattungsfaktor

            // Daten fuer den Bessel-Ellipsoid und Molodensky-Transformation
            gps.estreifenIndex = iFile.GetIntegerValue("GPS", "estreifenIndex", 1); // Index des Streifens fuer baugleiche Ellipsoide
            // The strip index is an integer key inside the GPS section, read before the Bessel
            // values and saved before them as well.
            gps.eabes = iFile.GetDoubleValue("GPS", "eabes", 6377397.155); // Halbe Hauptachse des Bessel-Ellipsoids 
            gps.efbes = iFile.GetDoubleValue("GPS", "efbes", 299.1528128); // Abplattungsfaktor des Bessel-Ellipsoids  
            gps.edm = iFile.GetDoubleValue("GPS", "edm", -8.3); // Differenz Skalierungsfaktor Ellipsoid
            gps.edx = iFile.GetDoubleValue("GPS", "edx", -582.0); // Translation X
            gps.edy = iFile.GetDoubleValue("GPS", "edy", -105.0); // Translation Y
            gps.edz = iFile.GetDoubleValue("GPS", "edz", -414.0); // Translation Z
            gps.eex = iFile.GetDoubleValue("GPS", "eex", 1.04); // Drehung X
            gps.eey = iFile.GetDoubleValue("GPS", "eey", 0.35); // Drehung Y
            gps.eez = iFile.GetDoubleValue("GPS", "eez", -3.08); // Drehung Z

            //---------------------- Option Remote Control

            import_Export.activ = iFile.GetBoolValue("Import/Export", "activ", false);
            // These serial defaults are the same as the GPS ones: COM1, 9600 baud, parity "none",
            // 8 data bits and 1 stop bit. Both read the same key names, but from separate
            // sections.
            import_Export.port = iFile.GetStringValue("Import/Export", "port", "COM1");
            import_Export.baudrate = iFile.GetIntegerValue("Import/Export", "baudrate", 9600);
            import_Export.parity = iFile.GetStringValue("Import/Export", "parity", "none");
            import_Export.dataBits = iFile.GetIntegerValue("Import/Export", "dataBits", 8);
            import_Export.stopBits = iFile.GetIntegerValue("Import/Export", "stopBits", 1);

            //QINSY - UDP-Server
            import_Export.qinsy_activ = iFile.GetBoolValue("Import/Export", "qinsy_activ", false);
            // The UDP port defaults to 2020 and is read even when qinsy_activ is false.
            import_Export.qinsy_udp_port = iFile.GetIntegerValue("Import/Export", "qinsy_udp_port", 2020);

            //---------------- Sonstige Einstellungen

            iContrast[1] = iFile.GetIntegerValue("OTHERS", "iContrastCH1", 1);
            iContrast[2] = iFile.GetIntegerValue("OTHERS", "iContrastCH2", 1);
            bSmoothDepth = iFile.GetBoolValue("OTHERS", "bSmoothDepth", true);

            bDrawDepth = iFile.GetBoolValue("OTHERS", "bDrawDepth", true);
            // This passes the INI value to a setter that ignores it, so bListenOnly reads true
            // after this line whatever the file contains.
            bListenOnly = iFile.GetBoolValue("OTHERS", "bListenOnly", false);
            bReplayShowStartmarker = iFile.GetBoolValue("OTHERS", "bReplayShowStartmarker", true);
            // Scale tick settings are plain integers with no check that the small tick is smaller
            // than the big tick.
            iScaleTicks_small_mm = iFile.GetIntegerValue("OTHERS", "iScaleTicks_small_mm", 1000);
            iScaleTicks_big_mm = iFile.GetIntegerValue("OTHERS", "iScaleTicks_big_mm", 2500);
            iScaleTicks_length_using_bigticks_mm = iFile.GetIntegerValue("OTHERS", "iScaleTicks_length_using_bigticks_mm", 10500);
            iOsziSize_pixels = iFile.GetIntegerValue("OTHERS", "iOsziSize_pixels", 250);
            bBugFix_Windowstart_10nm = iFile.GetBoolValue("OTHERS", "bBugFix_Windowstart_10nm", false);
            bDump_Maxvalues = iFile.GetBoolValue("OTHERS", "bDump_Maxvalues", false);

            // The main window geometry is read last, just before the link flag, and SaveSettings
            // writes it in the same order.
            iWindow_Xpos = iFile.GetIntegerValue("OTHERS", "iWindow_Xpos", 50);
            iWindow_Ypos = iFile.GetIntegerValue("OTHERS", "iWindow_Ypos", 50);
            iWindow_Xsize = iFile.GetIntegerValue("OTHERS", "iWindow_Xsize", 1000);
            iWindow_ysize = iFile.GetIntegerValue("OTHERS", "iWindow_ysize", 750);
            bLinkMinDepth = iFile.GetBoolValue("OTHERS", "bLinkMinDepth", true);

            //---------------- evtl. neue ini schreiben
            if (!bWasLoaded)
            {
                // A failed load leads to writing all the values just assigned through
                // SaveSettings. SaveSettings saves the file and then calls LoadSettings once more,
                // this time after the save.
                SaveSettings();
            }


        }

        /// <summary>
        /// Writes every field to its section and key, in formats that LoadSettings reads back. It
        /// then saves the file and calls LoadSettings, so the fields and colour arrays are
        /// refreshed from what the ini-file object returns.
        /// </summary>
        public void SaveSettings()
        {
            //Directories
            iFile.SetStringValue("Directories", "DirectoryProcessdata", DirectoryProcessdata);
            iFile.SetStringValue("Directories", "PlaybackPath", PlaybackPath);

            //+++++++++++++++++ Colors

            //+++ Colors DAY
            //Formcolors
            iFile.SetStringValue("Colors", "BackColor_D", backColorDay.R.ToString() + "," + backColorDay.G.ToString() + "," + backColorDay.B.ToString());
            // Each colour is written as its R, G and B bytes joined by commas, for example white
            // becomes "255,255,255". Alpha is not stored, so a translucent colour comes back
            // opaque after the reload.
            iFile.SetStringValue("Colors", "TextColor_D", textColorDay.R.ToString() + "," + textColorDay.G.ToString() + "," + textColorDay.B.ToString());
            iFile.SetStringValue("Colors", "CtrlColor_D", ctrlColorDay.R.ToString() + "," + ctrlColorDay.G.ToString() + "," + ctrlColorDay.B.ToString());
            //Plotcolors
            iFile.SetStringValue("Colors", "DepthColor_D", depthColorDay.R.ToString() + "," + depthColorDay.G.ToString() + "," + depthColorDay.B.ToString());
            iFile.SetStringValue("Colors", "ScaleColor_D", scaleColorDay.R.ToString() + "," + scaleColorDay.G.ToString() + "," + scaleColorDay.B.ToString());
            iFile.SetStringValue("Colors", "Plot_Back_D", plot_BackDay.R.ToString() + "," + plot_BackDay.G.ToString() + "," + plot_BackDay.B.ToString());
            // The loop builds the key names DrawingColor_D0 to DrawingColor_D9 from the index. It
            // assumes the array has at least ten entries, which LoadSettings guarantees by
            // creating arrays of ten.
            for (int i = 0; i < 10; i++)
            {
                iFile.SetStringValue("Colors", "DrawingColor_D" + i.ToString(), drawingColorsDay[i].R.ToString() + "," + drawingColorsDay[i].G.ToString() + "," + drawingColorsDay[i].B.ToString());
            }


            //+++ Colors FOG
            //Formcolors
            iFile.SetStringValue("Colors", "BackColor_F", backColorFog.R.ToString() + "," + backColorFog.G.ToString() + "," + backColorFog.B.ToString());
            iFile.SetStringValue("Colors", "TextColor_F", textColorFog.R.ToString() + "," + textColorFog.G.ToString() + "," + textColorFog.B.ToString());
            iFile.SetStringValue("Colors", "CtrlColor_F", ctrlColorFog.R.ToString() + "," + ctrlColorFog.G.ToString() + "," + ctrlColorFog.B.ToString());
            //Plotcolors
            iFile.SetStringValue("Colors", "DepthColor_F", depthColorFog.R.ToString() + "," + depthColorFog.G.ToString() + "," + depthColorFog.B.ToString());
            iFile.SetStringValue("Colors", "ScaleColor_F", scaleColorFog.R.ToString() + "," + scaleColorFog.G.ToString() + "," + scaleColorFog.B.ToString());
            iFile.SetStringValue("Colors", "Plot_Back_F", plot_BackFog.R.ToString() + "," + plot_BackFog.G.ToString() + "," + plot_BackFog.B.ToString());
            for (int i = 0; i < 10; i++)
            {
                iFile.SetStringValue("Colors", "DrawingColor_F" + i.ToString(), drawingColorsFog[i].R.ToString() + "," + drawingColorsFog[i].G.ToString() + "," + drawingColorsFog[i].B.ToString());
            }



            // +++ Colors NIGHT
            //Formcolors
            iFile.SetStringValue("Colors", "BackColor_N", backColorNight.R.ToString() + "," + backColorNight.G.ToString() + "," + backColorNight.B.ToString());
            iFile.SetStringValue("Colors", "TextColor_N", textColorNight.R.ToString() + "," + textColorNight.G.ToString() + "," + textColorNight.B.ToString());
            iFile.SetStringValue("Colors", "CtrlColor_N", ctrlColorNight.R.ToString() + "," + ctrlColorNight.G.ToString() + "," + ctrlColorNight.B.ToString());
            //Plotcolors
            iFile.SetStringValue("Colors", "DepthColor_N", depthColorNight.R.ToString() + "," + depthColorNight.G.ToString() + "," + depthColorNight.B.ToString());
            iFile.SetStringValue("Colors", "ScaleColor_N", scaleColorNight.R.ToString() + "," + scaleColorNight.G.ToString() + "," + scaleColorNight.B.ToString());
            iFile.SetStringValue("Colors", "Plot_Back_N", plot_BackNight.R.ToString() + "," + plot_BackNight.G.ToString() + "," + plot_BackNight.B.ToString());
            for (int i = 0; i < 10; i++)
            {
                iFile.SetStringValue("Colors", "DrawingColor_N" + i.ToString(), drawingColorsNight[i].R.ToString() + "," + drawingColorsNight[i].G.ToString() + "," + drawingColorsNight[i].B.ToString());
            }

            // The colour scheme is saved under the key LastChema. When that key is missing,
            // LoadSettings falls back to 2, which replaces the field's initial value of 1.
            iFile.SetIntegerValue("Colors", "LastChema", lastColorChema);


            //+++++++++++++++++ Echolot

            // ********************************* Computerteil

            iFile.SetStringValue("Echolot", "NET_IP", NET_IP);
            // The channel flags go back under the short keys CH1 and CH2 and the reference channel
            // under RefCH, the same keys LoadSettings reads, not keys spelled like the field
            // names.
            iFile.SetBoolValue("Echolot", "CH1", ch1_Aktiv);
            iFile.SetBoolValue("Echolot", "CH2", ch2_Aktiv);
            iFile.SetIntegerValue("Echolot", "RefCH", refChannel);


            // ********************************* Generelle Parameter

            iFile.SetIntegerValue("Echolot", "iPingrate_Hz", iPingrate_Hz);
            // All parameters in this group are stored as integers in the units their names carry,
            // so values round-trip without conversion.
            iFile.SetIntegerValue("Echolot", "iSoundspeed_mm_per_sec", iSoundspeed_mm_per_sec);
            iFile.SetIntegerValue("Echolot", "iTransducerOffset_mm", iTransducerOffset_mm);
            iFile.SetIntegerValue("Echolot", "iScanStart_mm", iScanStart_mm);
            iFile.SetIntegerValue("Echolot", "iScanEnd_mm", iScanEnd_mm);
            iFile.SetIntegerValue("Echolot", "iAnalysisStartCh1_mm", iAnalysisStartCh1_mm);
            iFile.SetIntegerValue("Echolot", "iAnalysisStartCh2_mm", iAnalysisStartCh2_mm);



            // ********************************* Schallkoepfe

            iFile.SetBoolValue("Echolot", "bExtTrigCh1", bExtTrigCh1);
            // Channel 1 and channel 2 keys are written in pairs here rather than channel by
            // channel. The order does not matter to LoadSettings, which finds each key by name.
            iFile.SetBoolValue("Echolot", "bExtTrigCh2", bExtTrigCh2);
            iFile.SetIntegerValue("Echolot", "iPredelayCh1_us", iPredelayCh1_us);
            iFile.SetIntegerValue("Echolot", "iPredelayCh2_us", iPredelayCh2_us);
            iFile.SetIntegerValue("Echolot", "iFreqCh1_kHz", iFreqCh1_kHz);
            iFile.SetIntegerValue("Echolot", "iFreqCh2_kHz", iFreqCh2_kHz);
            iFile.SetIntegerValue("Echolot", "iNumOfBurstsCh1", iNumOfBurstsCh1);
            iFile.SetIntegerValue("Echolot", "iNumOfBurstsCh2", iNumOfBurstsCh2);
            iFile.SetBoolValue("Echolot", "bAttenuationCh1", bAttenuationCh1);
            iFile.SetBoolValue("Echolot", "bAttenuationCh2", bAttenuationCh2);
            iFile.SetIntegerValue("Echolot", "iTypeOfGainCh1", iTypeOfGainCh1);
            iFile.SetIntegerValue("Echolot", "iTypeOfGainCh2", iTypeOfGainCh2);
            iFile.SetIntegerValue("Echolot", "iGainValueCh1", iGainValueCh1);
            iFile.SetIntegerValue("Echolot", "iGainValueCh2", iGainValueCh2);
            iFile.SetIntegerValue("Echolot", "iMinAllowedFreqCh1_kHz", iMinAllowedFreqCh1_kHz);
            iFile.SetIntegerValue("Echolot", "iMinAllowedFreqCh2_kHz", iMinAllowedFreqCh2_kHz);


            // ********************************* GPS - Optionen
            iFile.SetBoolValue("GPS", "activ", gps.activ);
            // Port and parity are written as strings exactly as they are held, and parity defaults
            // to "none" on reload.
            iFile.SetStringValue("GPS", "port", gps.port);
            iFile.SetIntegerValue("GPS", "baudrate", gps.baudrate);
            iFile.SetStringValue("GPS", "parity", gps.parity);
            iFile.SetIntegerValue("GPS", "dataBits", gps.dataBits);
            iFile.SetIntegerValue("GPS", "stopBits", gps.stopBits);

            // Ellipsoideigenschaften gemaess WGS84
            iFile.SetDoubleValue("GPS", "eawgs", gps.eawgs);
            iFile.SetDoubleValue("GPS", "efwgs", gps.efwgs);
            // Daten fuer den Bessel-Ellipsoid und Molodensky-Transformation
            iFile.SetIntegerValue("GPS", "estreifenIndex", gps.estreifenIndex);
            // The Bessel and transformation values are written in the order the GPS_Settings
            // members are declared, after the strip index.
            iFile.SetDoubleValue("GPS", "eabes", gps.eabes);
            iFile.SetDoubleValue("GPS", "efbes", gps.efbes);
            iFile.SetDoubleValue("GPS", "edm", gps.edm);
            iFile.SetDoubleValue("GPS", "edx", gps.edx);
            iFile.SetDoubleValue("GPS", "edy", gps.edy);
            iFile.SetDoubleValue("GPS", "edz", gps.edz);
            iFile.SetDoubleValue("GPS", "eex", gps.eex);
            iFile.SetDoubleValue("GPS", "eey", gps.eey);
            iFile.SetDoubleValue("GPS", "eez", gps.eez);

            // ********************************* Remote Control

            iFile.SetBoolValue("Import/Export", "activ", import_Export.activ);
            iFile.SetStringValue("Import/Export", "port", import_Export.port);
            iFile.SetIntegerValue("Import/Export", "baudrate", import_Export.baudrate);
            iFile.SetStringValue("Import/Export", "parity", import_Export.parity);
            iFile.SetIntegerValue("Import/Export", "dataBits", import_Export.dataBits);
            iFile.SetIntegerValue("Import/Export", "stopBits", import_Export.stopBits);

            //QINSY
            iFile.SetBoolValue("Import/Export", "qinsy_activ", import_Export.qinsy_activ);
            // The UDP port is written as an integer under the same key LoadSettings reads.
            iFile.SetIntegerValue("Import/Export", "qinsy_udp_port", import_Export.qinsy_udp_port);



            // +++++++++++++++++ Sonstige Einstellungen

            iFile.SetIntegerValue("OTHERS", "iContrastCH1", iContrast[1]);
            // Only contrast slots 1 and 2 are written, one key per channel; slot 0 is never saved.
            iFile.SetIntegerValue("OTHERS", "iContrastCH2", iContrast[2]);
            iFile.SetBoolValue("OTHERS", "bSmoothDepth", bSmoothDepth);


            iFile.SetBoolValue("OTHERS", "bDrawDepth", bDrawDepth);
            // Because of the property's setter, this always writes true once LoadSettings has run.
            iFile.SetBoolValue("OTHERS", "bListenOnly", bListenOnly);
            iFile.SetBoolValue("OTHERS", "bReplayShowStartmarker", bReplayShowStartmarker);
            iFile.SetIntegerValue("OTHERS", "iScaleTicks_small_mm", iScaleTicks_small_mm);
            iFile.SetIntegerValue("OTHERS", "iScaleTicks_big_mm", iScaleTicks_big_mm);
            iFile.SetIntegerValue("OTHERS", "iScaleTicks_length_using_bigticks_mm", iScaleTicks_length_using_bigticks_mm);
            iFile.SetIntegerValue("OTHERS", "iOsziSize_pixels", iOsziSize_pixels);
            iFile.SetBoolValue("OTHERS", "bBugFix_Windowstart_10nm", bBugFix_Windowstart_10nm);
            iFile.SetBoolValue("OTHERS", "bDump_Maxvalues", bDump_Maxvalues);
            iFile.SetIntegerValue("OTHERS", "iWindow_Xpos", iWindow_Xpos);
            iFile.SetIntegerValue("OTHERS", "iWindow_Ypos", iWindow_Ypos);
            iFile.SetIntegerValue("OTHERS", "iWindow_Xsize", iWindow_Xsize);
            iFile.SetIntegerValue("OTHERS", "iWindow_ysize", iWindow_ysize);
            // After this last key, the file is saved and LoadSettings runs again. That reload
            // creates new colour arrays and rereads every key, so callers should fetch the arrays
            // again after a save.
            iFile.SetBoolValue("OTHERS", "bLinkMinDepth", bLinkMinDepth);


            //-----------------
            iFile.Save();
            //neu lesen, damit die Pfade korrekt sind
            LoadSettings();
        }
    }
}

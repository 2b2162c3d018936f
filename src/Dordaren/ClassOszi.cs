using System;
using System.Drawing;
using System.Windows.Forms;
using Dordaren.Classes;

namespace Dordaren
{
    /// <summary>
    /// Echoanzeige am rechten Rand: der letzte Ping eines Kanals als waagrechte Amplitudenspur,
    /// eine Zeile je Darstellungspunkt, dazu die Tiefenlinie.
    /// </summary>
    class ClassOszi
    {
        PictureBox Pbox;
        Bitmap[] pictures;

        public ClassOszi(PictureBox pBox)
        {
            Pbox = pBox;

            // Eine Bitmap je Kanalindex 0..3, beim Kanalwechsel wird nur das Bild getauscht
            pictures = new Bitmap[4];

            PicturesInit();
        }

        public void PicturesInit()
        {
            for (var i = 0; i < 4; i++)
            {
                // Das angezeigte Bild gibt erst der GC frei, die PictureBox zeichnet es noch
                if (pictures[i] != null && pictures[i] != Pbox.Image)
                    pictures[i].Dispose();
                pictures[i] = new Bitmap(Pbox.Width, Pbox.Height);
                Graphics gfx = Graphics.FromImage(pictures[i]);
                gfx.Clear(GlobalData.Global.plot_Back);
                gfx.Dispose();
            }
        }

        public void ChannelSelect()
        {
            Pbox.Image = pictures[GlobalData.Global.Channel];
        }

        public void DrawValues(ClassSonarData sonarData, int channel)
        {
            Graphics gfx = Graphics.FromImage(pictures[channel]);
            gfx.Clear(GlobalData.Global.plot_Back);

            Pen mypen = new Pen(GlobalData.Global.plot_Back);
            int width = pictures[channel].Width;

            // Jede Zeile ist eine Linie vom linken Rand, deren Länge dem Wert entspricht
            // (0..65535 über die ganze Breite), in der Farbe des Farbschemas für diesen Wert.
            for (int i = 0; i < GlobalData.Global.drawPoints; i++)
            {
                int value = sonarData.values[channel][i];
                int length = (int)((long)value * width / 65535);
                if (length > 0)
                {
                    mypen.Color = GlobalData.Global.colorSchema[value];
                    gfx.DrawLine(mypen, 0, GlobalData.Global.scaleMargin + i, length - 1, GlobalData.Global.scaleMargin + i);
                }
            }

            // Tiefenlinie an der Stelle, die auch ClassScale markiert
            mypen.Color = GlobalData.Global.depthColor;
            float Tiefe = sonarData.analyzeDepth[GlobalData.Global.Settings.refChannel] * 1000f;
            if (GlobalData.Global.Settings.bSmoothDepth)
                Tiefe = GlobalData.Global.smoothedDepth[GlobalData.Global.Settings.refChannel] * 1000f;
            int pos = (int)((Tiefe - sonarData.StartValue[channel]) / sonarData.dValuePerPoint[channel]);
            gfx.DrawLine(mypen, 0, GlobalData.Global.scaleMargin + pos, width, GlobalData.Global.scaleMargin + pos);
            mypen.Dispose();
            gfx.Dispose();

            // Nur der gewählte Kanal wird angezeigt
            if (channel == GlobalData.Global.Channel)
                Pbox.Image = pictures[GlobalData.Global.Channel];
        }
    }
}

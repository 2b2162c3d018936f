/*
 * Draws a depth ruler for each channel into one of four off-screen bitmaps that match the picture
 * box, and shows the bitmap of the channel in Global.Channel. DrawValues reads the channel's
 * display window from ClassSonarData (StartValue, EndValue and dValuePerPoint, which
 * TransformValues sets). It draws metre-labelled ticks, the sounder frequencies and a three-pixel
 * depth line, and stores each tick's pixel row in Global.scalePoints[channel]. The bitmaps take
 * the box size at the moment PicturesInit runs.
 */
using System;
using GlobalData;
using System.Drawing;
using System.Windows.Forms;

namespace Dordaren.Classes
{
    class ClassScale
    {
        PictureBox Pbox;
        Bitmap[] pictures;
 
        public int sonarNumberOfPoints;
        public int start;
        public int width;

        public ClassScale(PictureBox pBox)
        {
            Pbox = pBox;
            
            pictures = new Bitmap[4];

            // Each of the four rows starts as null. Array.Resize on a null row creates the array,
            // so DrawValues can fill a row without any setup here.
            GlobalData.Global.scalePoints = new int[4][];

            // Pbox and the pictures array must both be set before this call, because PicturesInit
            // reads both.
            PicturesInit();
        }

        public void PicturesInit()
        {
            for (var i = 0; i < 4; i++)
            {
                // The bitmap still shown by the box is left to the garbage collector, the box may
                // paint it until the next draw.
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
            // Global.Channel must be 0 to 3, or the index throws.
            Pbox.Image = pictures[GlobalData.Global.Channel];
        }

        /// <summary>
        /// Reads the four trailing header bytes (60 to 63) of a record, so the buffer needs at
        /// least 64 bytes.
        /// </summary>
        public void DrawAxis(byte[] buffer)
        {
            byte rulerselect = buffer[63];
            byte field1 = buffer[62];
            byte field2 = buffer[61];
            byte field3 = buffer[60];
        }

        public void DrawValues(ClassSonarData sonarData, int channel)
        {
            double scaleRange = sonarData.EndValue[channel] - sonarData.StartValue[channel];

            // The tick spacing is in millimetres, like StartValue and EndValue. Windows longer
            // than the threshold use the big spacing.
            int divider = GlobalData.Global.Settings.iScaleTicks_small_mm;
            if (scaleRange > GlobalData.Global.Settings.iScaleTicks_length_using_bigticks_mm)
                divider = GlobalData.Global.Settings.iScaleTicks_big_mm;

            Graphics gfx = Graphics.FromImage(pictures[channel]);
            gfx.Clear(GlobalData.Global.plot_Back);

            Pen mypen = new Pen(GlobalData.Global.textColor);
            Brush myBrush = new SolidBrush(GlobalData.Global.textColor);
            Font tickFont = new Font("", 8);
            float value;

            // We need to start at the first value to be drawn, that could change
            int startAt = sonarData.StartValue[channel];

            // Calculate the starting point
            if (sonarData.StartValue[channel] > 0)
            {

                // Integer division rounds the start down to a multiple of the spacing: a start of
                // 2300 with spacing 500 gives 2000.
                startAt = sonarData.StartValue[channel] / divider;
                startAt *= divider;
                // A start below one spacing rounds to 0. For example, 300 with spacing 500 gives
                // 0, which becomes 500.
                if (startAt == 0)
                    startAt = divider; // skip the first tick if zero

                // A nonzero remainder means the window start is not on a tick, so its exact value
                // is labelled at the top margin.
                if (Math.IEEERemainder(sonarData.StartValue[channel], divider) != 0)
                {
                    value = sonarData.StartValue[channel]/ 1000f;
                    // draw leading value
                    gfx.DrawLine(mypen, 2, GlobalData.Global.scaleMargin, 4, GlobalData.Global.scaleMargin);
                    gfx.DrawLine(mypen, (Pbox.Width - 4), GlobalData.Global.scaleMargin, (Pbox.Width - 8), GlobalData.Global.scaleMargin);
                    gfx.DrawString(value.ToString("0.00") + " m", tickFont, myBrush, 8, GlobalData.Global.scaleMargin - 6);
                }
            }

            // draw all the values starting at the startat
            var pos = 0;
            var i = 1;
            Array.Resize(ref GlobalData.Global.scalePoints[channel], i);
            // Entry 0 is always the top margin, so tick rows start at entry 1.
            GlobalData.Global.scalePoints[channel][0] = GlobalData.Global.scaleMargin;

            // pos still holds the previous tick's offset here. The loop ends once one more spacing
            // would pass drawPoints + 1. For example, 10 mm per point with spacing 500 gives
            // 50-pixel steps.
            while ((pos + (divider / sonarData.dValuePerPoint[channel])) <= GlobalData.Global.drawPoints + 1)
            {
                // Offset in pixels from the window start: a tick at 1000 with start 0 and 10 mm
                // per point lands at 100.
                pos = (int)((startAt - sonarData.StartValue[channel]) / sonarData.dValuePerPoint[channel]);
                value = startAt/ 1000f;
                // draw value
                gfx.DrawLine(mypen, 2, GlobalData.Global.scaleMargin + pos, 4, GlobalData.Global.scaleMargin + pos);
                gfx.DrawLine(mypen, (Pbox.Width - 4), GlobalData.Global.scaleMargin + pos, (Pbox.Width - 8), GlobalData.Global.scaleMargin + pos);
                gfx.DrawString(value.ToString("0.00") + " m", tickFont, myBrush, 8, GlobalData.Global.scaleMargin + pos - 6);

                startAt += divider;
                i++;
                Array.Resize(ref GlobalData.Global.scalePoints[channel], i);
                GlobalData.Global.scalePoints[channel][i - 1] = GlobalData.Global.scaleMargin + pos;
            }

            // Draw the channel frequency   1 = ch1 / 2 = ch2 / otherwise both
            Font mFont = new Font("", 10);
            Point curPos = new Point();
            curPos.X = 4;
            // The first frequency label is placed relative to the bottom of the bitmap, using
            // MarkerMargin.
            curPos.Y = pictures[channel].Height - GlobalData.Global.MarkerMargin + 34;

            // Channel 1 shows its own frequency and channel 2 shows its own 32 pixels lower. Any
            // other channel, such as the combined one, shows both.
            if (channel == 1)
            {
                gfx.DrawString(sonarData.usSounderfreq[1] + " kHz", mFont, myBrush, curPos);
            }
            else
            {
                if(channel == 2)
                {
                    curPos.Y += 32;
                    gfx.DrawString(sonarData.usSounderfreq[2] + " kHz", mFont, myBrush, curPos);
                }
                else
                {
                    gfx.DrawString(sonarData.usSounderfreq[1] + " kHz", mFont, myBrush, curPos);
                    curPos.Y += 32;
                    gfx.DrawString(sonarData.usSounderfreq[2] + " kHz", mFont, myBrush, curPos);
                }
            }

            // draw depth indicator
            mypen.Color = GlobalData.Global.depthColor;
            // The depth is in metres on the reference channel, so it is scaled to millimetres. For
            // example, 8.0 m with start 0 and 10 mm per point is pixel 800.
            value = sonarData.analyzeDepth[GlobalData.Global.Settings.refChannel] * 1000f;
            if(GlobalData.Global.Settings.bSmoothDepth)
                value = GlobalData.Global.smoothedDepth[GlobalData.Global.Settings.refChannel] * 1000f;
            pos = (int)((value - sonarData.StartValue[channel]) / sonarData.dValuePerPoint[channel]);
            gfx.DrawLine(mypen, 2, GlobalData.Global.scaleMargin + pos - 1, (Pbox.Width - 8), GlobalData.Global.scaleMargin + pos -1);
            gfx.DrawLine(mypen, 2, GlobalData.Global.scaleMargin + pos, (Pbox.Width - 8), GlobalData.Global.scaleMargin + pos);
            gfx.DrawLine(mypen, 2, GlobalData.Global.scaleMargin + pos +1, (Pbox.Width - 8), GlobalData.Global.scaleMargin + pos + 1);
            
            // Bitmaps of channels not on show are updated off-screen and appear on the next
            // ChannelSelect.
            if(channel == GlobalData.Global.Channel)
                Pbox.Image = pictures[GlobalData.Global.Channel];

            // The fonts, brush, pen and graphics are created anew on each call, so they are all
            // released here.
            tickFont.Dispose();
            mFont.Dispose();
            myBrush.Dispose();
            mypen.Dispose();
            gfx.Dispose();
        }
    }
}

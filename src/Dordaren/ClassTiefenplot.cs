/*
 * Draws a scrolling sonar plot for up to four channels, each into its own ring bitmap, and copies
 * the selected channel into a PictureBox. DrawValues fills one pixel column per call at that
 * channel's xCursor, adds marker text, scale lines and a depth trace, then advances the cursor.
 * The cursor wraps from pBoxWidth − 1 back to 0. ChannelSelect rotates the ring so that the newest
 * columns appear at the right edge. PicturesInit must run before any drawing and again after a
 * resize, because it also sets Global.drawPoints. GetDepthFromYAxis maps a y position back to a
 * depth using the scale stored by the last DrawValues call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GlobalData;
using Dordaren.Classes;

namespace Dordaren
{
    class ClassTiefenplot
    {
        PictureBox Pbox;
        /// <summary>
        /// One ring bitmap per channel, indexed 0..3 like every per-channel array here; each is
        /// Pbox.Width − 1 + 80 pixels wide.
        /// </summary>
        private Bitmap[] bitmaps;
        private Bitmap bitmapMarker;
        private int[] aktivBitmap = new int[4];
        /// <summary>
        /// The next column to draw for each channel. Because of the wrap in DrawValues it stays in
        /// the range 0..pBoxWidth − 2.
        /// </summary>
        public int[] xCursor = new int[4];
        private int pBoxHeight, pBoxWidth;
        /// <summary>
        /// Points at the PictureBox after PicturesInit. Each ChannelSelect call disposes it and
        /// re-creates it over the new image bitmap, and it stays open until the next call.
        /// </summary>
        private Graphics grfx1;
        /// <summary>
        /// Counts DrawValues calls for the selected channel between screen refreshes. With
        /// multipleplotcount 0 every call refreshes; with 2, every third call does.
        /// </summary>
        private int toggle;
        /// <summary>
        /// Scale of whichever channel DrawValues drew last, kept so that GetDepthFromYAxis can
        /// convert mouse positions.
        /// </summary>
        private double dStartValueHover, dValuePerPointHover;

        public ClassTiefenplot( PictureBox pBox )
        {

            Pbox = pBox;
            pBoxHeight = 0;
            pBoxWidth = 0;

            bitmaps = new Bitmap[ 4 ];
            PicturesInit( true );
        }
        // *********************************************************************
        #region public double GetDepthFromYAxis( int yval )
        /**
        *
        * @param yval Der Wert zum Cursor
        * @return Die Tiefe zur y-Position
        * @Datum: 16.12.2015
        *
        */
        public double GetDepthFromYAxis( int yval )
        {
            // Reverses the pixel mapping in DrawValues, which multiplies depth by 1000. Example:
            // yval 100, 20 per point and start 500 give (2000 + 500) / 1000 = 2.5.
            return ((yval * dValuePerPointHover) + dStartValueHover) / 1000;
        }
        #endregion public double GetDepthFromYAxis( int yval )

        // *********************************************************************
        #region public void PicturesInit( bool force )
        /**
        * Initialisiert das diese Klasse. Es werden für die 4 möglichen Kanäle die Bitmaps erzeugt, welche zum zeichnen des Plots benutzt werden.
        * @param force: Erzwingt die Initaliserung.
        *
        * @Datum: 16.12.2015
        */
        public void PicturesInit( bool force )
        {

            // Without a size change or force, the ring contents and cursors are kept. The marker
            // bitmap and grfx1 are re-created in either case.
            if( pBoxHeight != Pbox.Height || pBoxWidth != Pbox.Width || force )
            {
                pBoxHeight = Pbox.Height;
                pBoxWidth = Pbox.Width;

                // Rows left for sonar values between the top scale margin and the bottom marker
                // band. Example: height 400 − 100 − 5 = 295 rows.
                Global.drawPoints = Pbox.Height - Global.MarkerMargin - Global.scaleMargin;

                for( int j = 0; j < 4; j++ )
                {
                    // The ring bitmaps are never shown directly, so the old ones can go at once.
                    if( bitmaps[ j ] != null )
                    {
                        bitmaps[ j ].Dispose();
                    }
                    bitmaps[ j ] = new Bitmap( Pbox.Width - 1 + 80, Pbox.Height );
                    Graphics grfx = System.Drawing.Graphics.FromImage( bitmaps[ j ] );

                    // Initialisieren der Hilfsbitmaps
                    grfx.Clear( Global.plot_Back );
                    grfx.Dispose();
                    aktivBitmap[ j ] = 1;
                    // Each channel restarts drawing at column 0 on the freshly cleared bitmap.
                    xCursor[ j ] = 0;
                }

            }
            if( bitmapMarker != null )
            {
                bitmapMarker.Dispose();
            }
            // Its 80-pixel width matches the 80-column threshold DrawValues uses to decide whether
            // marker text must be split across the wrap.
            bitmapMarker = new Bitmap( 80, Global.MarkerMargin );
            if( grfx1 != null )
            {
                grfx1.Dispose();
            }
            grfx1 = Pbox.CreateGraphics();
        }

        #endregion

        // *********************************************************************
        #region public void ChannelSelect()
        /**
        * Gibt die Bitmap des gewählten Kanals (Global.Channel) sofort auf die Oberfläche aus.
        * @Datum: 15.12.2015
        *
        */
        public void ChannelSelect()
        {
            int channel = Global.Channel;
            // The first pair copies the columns after the cursor, which are the oldest, to the
            // left. The second pair appends the columns before the cursor after them. Example,
            // width 500 and cursor 100: columns 101–499 go to x 1, and columns 0–98 go to x 398.
            Rectangle rectSource = new Rectangle( xCursor[ channel ] + 1, 0, Pbox.Width - 1 - xCursor[ channel ], Pbox.Height );
            Rectangle rectTarget = new Rectangle( 1, 0, Pbox.Width - 1 - xCursor[ channel ], Pbox.Height );
            Rectangle rectSource2 = new Rectangle( 0, 0, xCursor[ channel ] - 1, Pbox.Height );
            Rectangle rectTarget2 = new Rectangle( Pbox.Width - 1 - xCursor[ channel ] - 1, 0, xCursor[ channel ], Pbox.Height );

            // A new bitmap for every refresh becomes Pbox.Image, and the previous image is
            // disposed after the swap.
            Bitmap b = new Bitmap( Pbox.Width, pBoxHeight );
            grfx1.Dispose();
            grfx1 = Graphics.FromImage( b );

            grfx1.DrawImage( bitmaps[ channel ], rectTarget, rectSource, System.Drawing.GraphicsUnit.Pixel );
            grfx1.DrawImage( bitmaps[ channel ], rectTarget2, rectSource2, System.Drawing.GraphicsUnit.Pixel );
            // The previous copy is no longer shown and is released.
            Image old = Pbox.Image;
            Pbox.Image = b;
            if( old != null )
            {
                old.Dispose();
            }
        }
        #endregion

        // *********************************************************************
        #region public void DrawValues( ClassSonarData sonarData, int channel )
        /**
        *
        * @param sonarData
        * @param channel
        * @Datum: 15.12.2015
        *
        */
        public void DrawValues( ClassSonarData sonarData, int channel )
        {
            // Both Graphics objects and the pen are created for every call and disposed at its
            // end.
            Graphics grfx2 = Graphics.FromImage( bitmaps[ channel ] );
            Graphics grfxMarker = Graphics.FromImage( bitmapMarker );
            Pen pen = new Pen( Global.textColor );

            // Zeichnen der Marker
            if( sonarData.InternalEventType[ channel ] == Global.Event.Marker )
            {

                // The GPS values are stored in hundredths, so 12345 prints as "R: 123.45". The
                // invariant culture keeps the decimal point a dot.
                String R = String.Format( System.Globalization.CultureInfo.InvariantCulture, "R: {0:0.00}", (double)sonarData.InternalGPS_R[ channel ] / 100 );
                String H = String.Format( System.Globalization.CultureInfo.InvariantCulture, "H: {0:0.00}", (double)sonarData.InternalGPS_H[ channel ] / 100 );

                Font fnt = new Font( "", 8 );
                Brush brs = new SolidBrush( Global.textColor );

                Point pt = new Point();

                pt.X = xCursor[ channel ] - 1;
                // The text starts 8 pixels below the top of the marker band at the bottom of the
                // bitmap.
                pt.Y = bitmaps[ channel ].Height - Global.MarkerMargin + 8;
                grfx2.DrawLine( pen, pt.X, Global.scaleMargin, pt.X, bitmaps[ channel ].Height - 1 );
                // With more than 80 columns left of the line, the text block, starting 80 pixels
                // further left, fits without crossing column 0 and goes straight into the ring.
                if( xCursor[ channel ] > 80 )
                {
                    pt.X -= 80;
                    grfx2.DrawString( "Event: " + sonarData.InternalEventnumber[ channel ].ToString( "0000" ), fnt, brs, pt );
                    pt.Y += 12;
                    grfx2.DrawString( "Zeit: " + sonarData.time[ channel ], fnt, brs, pt );
                    pt.Y += 12;
                    grfx2.DrawString( R, fnt, brs, pt );
                    pt.Y += 12;
                    grfx2.DrawString( H, fnt, brs, pt );
                    Pbox.Update();
                }
                else
                {
                    // Otherwise the text would cross the wrap. It is rendered into bitmapMarker
                    // first and then copied in two pieces.
                    pt.X = 0;
                    pt.Y = 8;
                    // The text of an earlier marker is cleared first, so it does not show through.
                    grfxMarker.Clear( Color.Transparent );
                    grfxMarker.DrawString( "Event: " + sonarData.InternalEventnumber[ channel ].ToString( "0000" ), fnt, brs, pt );
                    pt.Y += 12;
                    grfxMarker.DrawString( "Zeit: " + sonarData.time[ channel ], fnt, brs, pt );
                    pt.Y += 12;
                    grfxMarker.DrawString( R, fnt, brs, pt );
                    pt.Y += 12;
                    grfxMarker.DrawString( H, fnt, brs, pt );

                    // The first pair places the left part of the text at the end of the ring, ending
                    // just before column Pbox.Width − 1; the second pair places the rest from column
                    // 0, so the text reads continuously after rotation.
                    Rectangle rectMarkerSource = new Rectangle( 0, 0, bitmapMarker.Width - xCursor[ channel ], bitmapMarker.Height );
                    // Example: cursor 30, marker width 80, Pbox.Width 500. Marker columns 0–49
                    // land at x 449–498, and columns 50–79 land at x 0–29.
                    Rectangle rectMarkerTarget = new Rectangle( Pbox.Width - 1 - bitmapMarker.Width + xCursor[ channel ], pBoxHeight - Global.MarkerMargin, bitmapMarker.Width - xCursor[ channel ], bitmapMarker.Height );
                    Rectangle rectMarkerSource2 = new Rectangle( (bitmapMarker.Width) - xCursor[ channel ], 0, xCursor[ channel ], bitmapMarker.Height );
                    Rectangle rectMarkerTarget2 = new Rectangle( 0, pBoxHeight - Global.MarkerMargin, xCursor[ channel ], bitmapMarker.Height );
                    grfx2.DrawImage( bitmapMarker, rectMarkerTarget, rectMarkerSource, System.Drawing.GraphicsUnit.Pixel );
                    grfx2.DrawImage( bitmapMarker, rectMarkerTarget2, rectMarkerSource2, System.Drawing.GraphicsUnit.Pixel );
                }
                fnt.Dispose();
                brs.Dispose();
            }
            else
            { // Zeichnprozedur:

                // A normal column: each sonar value of this channel is used directly as an index
                // into Global.colorSchema to pick the pixel color.
                for( int i = 0; i < Global.drawPoints; i++ )
                {
                    pen.Color = Global.colorSchema[ sonarData.values[ channel ][ i ] ];
                    bitmaps[ channel ].SetPixel( xCursor[ channel ], Global.scaleMargin + i, pen.Color );
                }

                pen.Color = Global.plot_Back;
                // These lines repaint the top margin and everything below the data rows in
                // background color. This erases what the previous lap left in this column,
                // including old marker text.
                grfx2.DrawLine( pen, xCursor[ channel ], 0, xCursor[ channel ], Global.scaleMargin - 1 );
                grfx2.DrawLine( pen, xCursor[ channel ], Global.drawPoints + Global.scaleMargin, xCursor[ channel ], bitmaps[ channel ].Height );

            }
            // Zeichnet die Randmarkierungen
            pen.Color = Global.scaleColor;
            // Scale lines span the full width on every call, so they are redrawn over newly
            // written columns. A null entry draws no scale.
            if( Global.scalePoints[ channel ] != null )
            {
                for( int i = 0; i < Global.scalePoints[ channel ].Length; i++ )
                {
                    grfx2.DrawLine( pen, 0, Global.scalePoints[ channel ][ i ], pBoxWidth, Global.scalePoints[ channel ][ i ] );
                }
            }
            if( Global.Settings.bDrawDepth )
            {
                pen.Color = Global.depthColor;
                // The depth comes from the reference channel, so every channel plots the same
                // depth line, scaled by 1000 to match StartValue and dValuePerPoint.
                float Tiefe = sonarData.analyzeDepth[ Global.Settings.refChannel ] * 1000;
                if( Global.Settings.bSmoothDepth )
                {
                    Tiefe = Global.smoothedDepth[ Global.Settings.refChannel ] * 1000;
                }

                // Example: depth 2.5 gives 2500. With start 500 and 20 per point, yval is 100, so
                // pixels scaleMargin + 99 to + 101 are set.
                int yval = (int)((Tiefe - sonarData.StartValue[ channel ]) / sonarData.dValuePerPoint[ channel ]);
                // The last condition keeps the lowest of the three pixels inside the bitmap
                // height.
                if( yval >= 0 && yval <= pBoxHeight && Global.scaleMargin + yval + 1 < bitmaps[ channel ].Height )
                {
                    bitmaps[ channel ].SetPixel( xCursor[ channel ], Global.scaleMargin + (yval - 1), pen.Color );
                    bitmaps[ channel ].SetPixel( xCursor[ channel ], Global.scaleMargin + (yval), pen.Color );
                    bitmaps[ channel ].SetPixel( xCursor[ channel ], Global.scaleMargin + (yval + 1), pen.Color );
                }
            }
            dStartValueHover = sonarData.StartValue[ channel ];
            dValuePerPointHover = sonarData.dValuePerPoint[ channel ];

            // Wird der gewählte Kanal dargestellt, wird die Bitmap auf die Oberfläche ausgegeben.
            if( channel == Global.Channel )
            {
                // Screen refreshes are throttled: ChannelSelect runs once toggle reaches
                // multipleplotcount, then the count restarts.
                if( toggle >= Global.multipleplotcount )
                {
                    toggle = 0;
                    ChannelSelect();
                }
                else
                {
                    toggle++;
                }
            }
            // Cursor zum nächsten Zeichenpunkt setzten:
            xCursor[ channel ]++;
            // The wrap leaves the last ring column pBoxWidth − 1 and the extra 80 columns unused
            // by the sonar data.
            if( xCursor[ channel ] == pBoxWidth - 1 )
            {
                xCursor[ channel ] = 0;
            }
            grfx2.Dispose();
            grfxMarker.Dispose();
            pen.Dispose();


        }	//Eoproc
        #endregion
    }
}

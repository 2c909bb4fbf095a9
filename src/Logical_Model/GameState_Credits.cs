/*
 * Draws the credits screen: a drifting grid of lines and five strings that each jitter on and off
 * on their own random schedule. Every Render rebuilds the grid from offsets kept between frames.
 * It then updates each string's timer pair and draws the string either at rest or shaken. Escape
 * asks Form1 to return to the start menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixvoria;

namespace Logical_Model
{
    class GameState_Credits : GameState
    {
        Font fnt_algerian;
        Form1 form;
        Random rnd;


        /// <summary>
        /// dt1 holds the tick count when phase 1 began, dt11 that phase's length in ticks, and
        /// shake1 whether it jitters. The other four triples work the same way for the other
        /// strings.
        /// </summary>
        long dt1;
        long dt11;
        bool shake1;

        long dt2;
        long dt22;
        bool shake2;

        long dt3;
        long dt33;
        bool shake3;

        long dt4;
        long dt44;
        bool shake4;

        long dt5;
        long dt55;
        bool shake5;
        

        public GameState_Credits(Form1 f): base()
        {
            form = f;
            // Seeded from the clock, so each new credits screen gets a different jitter schedule.
            rnd = new Random( (int) DateTime.Now.Ticks );
            fnt_algerian = new Font("Algerian", 30);
            
        }
        //====================================================================
        float linex;
        /// <summary>
        /// linex and line2y are never assigned, so every horizontal line starts at the left edge
        /// and every vertical line at the top.
        /// </summary>
        float liney;
        float line2x;
        float line2y;

        /// <summary>
        /// Grid offsets carried from frame to frame; growing them makes the grid scroll.
        /// </summary>
        float linedx;
        float linedy;
        //
        public override void Render(Graphics grfx)
        {
            base.Render(grfx); // clear background
            // Line positions restart from 0 each frame; only the offsets build up.
            line2x = 0;
            liney = 0;

            // The sine argument rises by 0.2 for every million ticks (0.1 s), so the horizontal
            // drift swings back and forth about every 3.1 s, by at most 1.65 pixels a frame. The
            // vertical drift is a steady 0.65 pixels a frame.
            linedx += (float)Math.Sin(0.2*DateTime.Now.Ticks/1000000)*1.65f;
            linedy += 0.65f;
            // form.Width / 20 is integer division and also the grid spacing, so snapping back to 0
            // after one spacing keeps the scroll seamless. At a width of 800 the limit is 40.
            if ((linedy > form.Width / 20) | (linedy < -form.Width / 20))
            {
                linedy = 0;
            }
            if ((linedx > form.Width / 20) | (linedx < -form.Width / 20))
            {
                linedx = 0;
            }

            
            for (int i = 0; i < 20; i++)
            {
                grfx.DrawLine(Pens.MidnightBlue, linex, liney + linedy, form.Width, liney + linedy);
                grfx.DrawLine(Pens.MidnightBlue, line2x + linedx, line2y, line2x + linedx, form.Height);
                // The vertical spacing also uses form.Width, so the 20 horizontal lines cover a
                // span equal to the width, not the height.
                liney += form.Width / 20;
                line2x += form.Width / 20;
            }

            // Once the current phase has run out, the next one starts. A still phase lasts 0-5 s
            // and a jitter phase 0-1 s. A zero length flips again on the
            // next frame. On the first frame dt11 is 0, so the line starts jittering at once.
            if (DateTime.Now.Ticks - dt1 > dt11) { dt1 = DateTime.Now.Ticks;

                if (shake1 == true) { dt11 = rnd.Next(6) * TimeSpan.TicksPerSecond; shake1 = false; }
                else { dt11 = rnd.Next(2) * TimeSpan.TicksPerSecond; shake1 = true; }
            }
            if (shake1)
            {
            // The jittered copy lands 29 to 32 pixels across and 119 to 122 down, around the rest
            // position 30,120. Every frame picks new offsets.
            grfx.DrawString("Developed by:",fnt_algerian, Brushes.DarkSlateBlue , 32-rnd.Next(4), 122 - rnd.Next(4));
            }
            else
            {
            grfx.DrawString("Developed by:",fnt_algerian, Brushes.DarkSlateBlue , 30, 120);
            }
            ////////////2/////////////

            if (DateTime.Now.Ticks - dt2 > dt22) { dt2 = DateTime.Now.Ticks;

                if (shake2 == true) { dt22 = rnd.Next(6) * TimeSpan.TicksPerSecond; shake2 = false; }
                else { dt22 = rnd.Next(2) * TimeSpan.TicksPerSecond; shake2 = true; }
            }
            if (shake2)
            {
                grfx.DrawString("Dale Norwin", fnt_algerian, Brushes.DarkTurquoise, 352 - rnd.Next(4), 132 - rnd.Next(4));
            }
            else
            {
                grfx.DrawString("Dale Norwin", fnt_algerian, Brushes.DarkTurquoise, 350, 130);
            }

            /////////////3////////////

            if (DateTime.Now.Ticks - dt3 > dt33) { dt3 = DateTime.Now.Ticks;

                if (shake3 == true) { dt33 = rnd.Next(6) * TimeSpan.TicksPerSecond; shake3 = false; }
                else { dt33 = rnd.Next(2) * TimeSpan.TicksPerSecond; shake3 = true; }
            }
            if (shake3)
            {
                grfx.DrawString("For", fnt_algerian, Brushes.Firebrick, 262 - rnd.Next(4), 402 - rnd.Next(4));
            }
            else
            {
                grfx.DrawString("For", fnt_algerian, Brushes.Firebrick, 260, 400);
            }

            //////////////4/////////////

            if (DateTime.Now.Ticks - dt4 > dt44) { dt4 = DateTime.Now.Ticks;

                if (shake4 == true) { dt44 = rnd.Next(6) * TimeSpan.TicksPerSecond; shake4 = false; }
                else { dt44 = rnd.Next(2) * TimeSpan.TicksPerSecond; shake4 = true; }
            }
            if (shake4)
            {
                grfx.DrawString("QRT", fnt_algerian, Brushes.DimGray, 372 - rnd.Next(4), 382 - rnd.Next(4));
            }
            else
            {
                grfx.DrawString("QRT", fnt_algerian, Brushes.DimGray, 370, 380);
            }

            ///////////5//////////////

            if (DateTime.Now.Ticks - dt5 > dt55) { dt5 = DateTime.Now.Ticks;

                if (shake5 == true) { dt55 = rnd.Next(6) * TimeSpan.TicksPerSecond; shake5 = false; }
                else { dt55 = rnd.Next(2) * TimeSpan.TicksPerSecond; shake5 = true; }
            }
            if (shake5)
            {
                grfx.DrawString("works", fnt_algerian, Brushes.Gold, 452 - rnd.Next(4), 412 - rnd.Next(4));
            }
            else
            {
                grfx.DrawString("works", fnt_algerian, Brushes.Gold, 450, 410);
            }

        }


        public override void KeyDown(int k)
        {
            base.KeyDown(k);
            // Form1 applies changestate 2 (start menu) on its next paint.
            if (k == (int)Keys.Escape)
            {
                form.changestate = 2;
            }
        }

    }
}

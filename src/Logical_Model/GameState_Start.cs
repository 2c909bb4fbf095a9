/*
 * Draws the start menu: a grid that scrolls toward the mouse, two menu entries that glow and shake
 * while hovered, and a short bolt from a fixed point toward the pointer when it is close.
 * MouseMove stores the pointer for the next Render. A click inside an entry's rectangle writes
 * changestate 1 (play) or 3 (credits) for Form1 to act on.
 */
using System;
using System.Drawing;
using Ixvoria;
using System.Windows.Forms;

namespace Logical_Model
{
    class GameState_Start: GameState
    {
        Font fnt_algerian;
        Font fnt_castellar;
        Form1 form;
        int mousex;
        int mousey;
        Rectangle st_g_rect;
        Rectangle cr_rect;
        Random rnd;
        Brush st_g_col;
        Brush cr_col;

        public GameState_Start(Form1 f)
        {
            form = f;
            
            fnt_algerian = new Font("Algerian", 30);
            // Hover area for Start Game: x from 260 to 540, y from 110 to 140, slightly inside
            // where the text is drawn at 250,100.
            st_g_rect = new Rectangle(new Point(260, 110), new Size(280, 30));
            fnt_castellar = new Font("Castellar", 30);
            rnd = new Random( (int) DateTime.Now.Ticks );
            
            st_g_col = Brushes.Green;
            cr_rect = new Rectangle(new Point(310, 310), new Size(180, 30));
            for (int i = 0; i < 10; i++) { Lighting1[i] = new Point(); Lighting2[i] = new Point(); Lighting3[i] = new Point();  }
        }

        public bool PointIn(Point pt, Rectangle rc)
        {
            // The strict comparisons leave the border out: for st_g_rect, a point at x 260 or y
            // 140 is not inside.
            if (pt.X < rc.X + rc.Width && pt.X > rc.X && pt.Y < rc.Y + rc.Height && pt.Y > rc.Y)
            {return true;}
            return false;
        }

        public bool PointIn(int X, int Y, Rectangle rc)
        {
            if (X < rc.X + rc.Width && X > rc.X && 
                Y < rc.Y + rc.Height && Y > rc.Y)
            { return true; }
            return false;
        }

        float linex;
        float liney;
        float line2x;
        float line2y;

        float linedx;
        float linedy;

        Point[] Lighting1 = new Point[10];
        Point[] Lighting2 = new Point[10];
        Point[] Lighting3 = new Point[10];
        //
        public override void Render(Graphics grfx)
        {
            base.Render(grfx); // clear background
            line2x = 0;
            liney = 0;

            // Each frame adds twice the pointer's offset from the centre, as a fraction of the
            // form size. At the right edge linedx grows by about 1 a frame; at the centre it does
            // not change.
            linedx += (mousex - form.Width/2f) / form.Width / 0.5f;
            linedy += (mousey - form.Height/2f) / form.Height / 0.5f;
            if ( (linedy > form.Width / 20) | (linedy < -form.Width / 20) )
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
                liney += form.Width / 20;
                line2x += form.Width / 20;
            }
            st_g_col = Brushes.DarkSeaGreen;
            cr_col = Brushes.DarkSeaGreen;
            if (PointIn(mousex, mousey, st_g_rect))
            {
                // While hovered, a red copy and a second copy are each drawn 246 to 255 across and
                // 96 to 105 down. The steady text at 250,100 is then drawn in gold on top.
                grfx.DrawString("Start Game", fnt_castellar, Brushes.Red, new PointF(255 - rnd.Next(10), 105 - rnd.Next(10)));
                grfx.DrawString("Start Game", fnt_castellar, st_g_col, new PointF(255 - rnd.Next(10), 105 - rnd.Next(10)));
                st_g_col = Brushes.Gold;
            }

            grfx.DrawString("Start Game", fnt_castellar, st_g_col, new PointF(250, 100));

            

            if (PointIn(mousex, mousey, cr_rect))
            {
                grfx.DrawString("Credits", fnt_castellar, Brushes.Red, new PointF(305 - rnd.Next(10), 305 - rnd.Next(10)));
                // st_g_col is still DarkSeaGreen here, because the two rectangles do not overlap
                // and Start Game cannot be hovered at the same time.
                grfx.DrawString("Credits", fnt_castellar, st_g_col, new PointF(305 - rnd.Next(10), 305 - rnd.Next(10)));
                cr_col = Brushes.Gold;
            }
            
            grfx.DrawString("Credits", fnt_castellar, cr_col, new PointF(300, 300));
            //========================================
            double x = -431+mousex;
            double y = -295+mousey;
            // Points sit at i/9 of len along angle, for i from 0 to 9, so the bolt runs from
            // 431,295 to a point len away in that direction. It is drawn only when len is under
            // 100.
            double len = GetLen(431,295,mousex,mousey);
            double angle = GetAngle(x / len, y / len);

            grfx.DrawEllipse(Pens.LightSteelBlue, 431, 295, 6, 6);
            if (len < 100)
            {
                for (int i = 0; i < 10; i++)
                {
                    Lighting1[i].X = (int)(431 + Math.Cos(angle) * i * len / 9 +rnd.Next(5));
                    Lighting1[i].Y = (int)(295 + Math.Sin(angle) * i * len / 9 + rnd.Next(5));
                    // Lighting1 shifts every point by 0 to 4 pixels. Lighting2 keeps both end
                    // points fixed and shifts the middle ones by -5 to 4 across and -7 to 2 down.
                    Lighting2[i].X = (int)(431 + Math.Cos(angle) * i * len / 9 + ((i == 0 || i == 9) ? 0 : -5+rnd.Next(10)));
                    Lighting2[i].Y = (int)(295 + Math.Sin(angle) * i * len / 9 + ((i == 0 || i == 9) ? 0 : -7+rnd.Next(10)));
                }
                grfx.DrawLines(Pens.LightBlue, Lighting1);
                grfx.DrawLines(Pens.LightBlue, Lighting2);
            }

        }

        #region mouse events
        public override void MouseClick(int X, int Y)
        {
            base.MouseClick(X, Y);
            if (PointIn(X, Y, st_g_rect)) { form.changestate = 1;}
            if (PointIn(X, Y, cr_rect)) { form.changestate = 3; }

        }

        public override void MouseMove(int X, int Y)
        {
            base.MouseMove(X, Y);
            mousex = X;
            mousey = Y;
        }
        #endregion

        
    }
}

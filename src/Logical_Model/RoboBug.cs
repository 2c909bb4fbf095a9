/*
 * A robot that wanders between random points and, when given a command, runs it at most once per
 * second. Draw paints the bitmap or a white circle with the life value above it, takes one
 * movement step, then checks the reproduction timer. Move heads straight for (x_dest, y_dest) at
 * speed pixels and picks a new target within 800 by 600 on arrival.
 */
using System;
using System.Xml.XPath;
using System.Drawing;

namespace Logical_Model
{
    public class RoboBug : Robo
    {
        private long reproduce_interv;
        private long reproduce_time;

        public RoboBug()
        {

        }
        public RoboBug( Bitmap b)            
        {
            bmp = b;
            life = 90;           
            // speed starts at 0 because no base constructor sets it, so the loop rerolls until it
            // gets 2 or 3.
            while (speed < 2)
                speed = r.Next(4);            
            x_dest = r.Next(800);
            y_dest = r.Next(600);

        }

        /// <summary>
        /// Only this constructor starts the reproduction timer. The x and y values from the pool
        /// overwrite the random start position that Robo chose.
        /// </summary>
        public RoboBug( Bitmap b, int x, int y)
        {
            // One second between reproductions.
            reproduce_interv = TimeSpan.TicksPerSecond;
            reproduce_time = (DateTime.Now).Ticks;

            bmp = b;
            
            life = 90;
            while (speed < 2)
                speed = r.Next(4);
            
            x_pos = x;
            y_pos = y;
            x_dest = r.Next(800);
            y_dest = r.Next(600);

        }
        ~RoboBug()
        {

        }

        public override Robo Clone()
        {
            // The copy keeps only the position. Life resets to 90, and speed, step and destination
            // are rolled afresh.
            Robo r = new RoboBug(bmp);
            r.x_pos = x_pos;
            r.y_pos = y_pos;
            return r;
        }

        public override void Dispose()
        {

        }

        public override void Draw(Graphics gr)
        {           

            if (life <= 0)
            {
                Explo(gr);
                return;
            }
            
            if (bmp == null)
            {
                (gr).DrawEllipse(Pens.White, x_pos,
                    y_pos, 10, 10);
            }
            else
            {
                (gr).DrawImage(bmp,x_pos,y_pos, bmp.Width, bmp.Height);
            }
            using (Font fnt = new Font("Courier", 7))
                gr.DrawString(life + "", fnt, Brushes.GreenYellow, x_pos , y_pos - 10);
            // Movement comes from this Move, not from Robo's dx and dy stepping, because Robo.Draw
            // is never called.
            Move();
            // The timer restarts only when a command actually ran, so without one the check simply
            // repeats every frame.
            if ((reproduce_interv < ((DateTime.Now).Ticks - reproduce_time)))
            {
                if (com != null)
                {
                    com.Execute(this);

                    reproduce_time = (DateTime.Now).Ticks;
                }
            }
        }

        public virtual void Move()
        {
            // (x, y) is the vector from the target to the robot. Dividing by l gives the unit
            // vector that GetAngle turns into an angle.
            double x = -x_dest + x_pos;
            double y = -y_dest + y_pos;
            double l = GetLen(x_dest, y_dest, x_pos, y_pos);
            
            double ang = GetAngle(x / l, y / l);

            // At a distance above 6 the robot moves. Below 10 it picks a new target, so between 6
            // and 10 both happen in one call.
            if (l > 6)//close
            {
                x_pos -= (int)(Math.Cos(ang) * speed);
                y_pos -= (int)(Math.Sin(ang) * speed);
            }
            if (l < 10)
            {
                x_dest = r.Next(800);
                y_dest = r.Next(600);
            }
        }

        public override void Exec()
        {
            com.Execute(this);
        }
    }
    
}

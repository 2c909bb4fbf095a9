/*
 * A robot that wanders between random destinations and has no reproduction timer. Its Draw and
 * Move match RoboBug's: while life is above zero it paints the bitmap or a white circle with the
 * life value above it. It then steps speed pixels toward (x_dest, y_dest) and picks a new target
 * within 800 by 600 when closer than 10.
 */
using System;
using System.Xml.XPath;
using System.Drawing;

namespace Logical_Model
{
    public class RoboCockroach : Robo
    {        
        public RoboCockroach()
        {

        }
        public RoboCockroach( Bitmap b)            
        {
            bmp = b;
            life = 90;           
            while (speed < 2)
                speed = r.Next(4);            
            x_dest = r.Next(800);
            y_dest = r.Next(600);

        }

        /// <summary>
        /// The x and y values passed by the pool's GetNew overwrite the random start position
        /// chosen by Robo's constructor.
        /// </summary>
        public RoboCockroach( Bitmap b, int x, int y)
        {

            bmp = b;            
            life = 90;
            // speed defaults to 0, so this loop always runs and settles on 2 or 3.
            while (speed < 2)
                speed = r.Next(4);            
            x_pos = x;
            y_pos = y;
            x_dest = r.Next(800);
            y_dest = r.Next(600);

        }
        ~RoboCockroach()
        {

        }

        public override void Dispose()
        {

        }
        public void Update()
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
            Move();

        }

        public virtual void Move()
        {
            double x = -x_dest + x_pos;
            double y = -y_dest + y_pos;
            double l = GetLen(x_dest, y_dest, x_pos, y_pos);
            
            // Subtracting cos and sin times speed moves the robot back along the unit vector
            // toward the target. For example, a robot at (10,0) heading for (0,0) steps by -speed
            // in x.
            double ang = GetAngle(x / l, y / l);

            // The (int) cast truncates, so a diagonal step at speed 2 moves 1 pixel on each axis
            // (2 × 0.707 gives 1).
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
    }
}

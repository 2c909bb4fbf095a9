/*
 * A robot that walks toward a destination and picks a new one on arrival. Each paint it draws
 * itself with its life count above it.
 */
using System;
using System.Drawing;

namespace Logical_Model
{
    public  class RoboPiro: Robo
    {
        public RoboPiro() { }
        //=================================
        public RoboPiro(Bitmap b)
        {
            bmp = b;
            life = 90;
            while (speed < 2) { speed = r.Next(4); }
            x_dest = r.Next(800);
            y_dest = r.Next(600);
        }
        //=================================
        public RoboPiro(Bitmap b, int x, int y)
        {
            bmp = b;
            life = 90;
            while (speed < 2) { speed = r.Next(4); }
            x_pos = x;
            y_pos = y;
            x_dest = r.Next(800);
            y_dest = r.Next(600);
        }
        //=================================
        ~RoboPiro() { }

        public override void Dispose() { }
        //===============================================
        public override void Draw(System.Drawing.Graphics gr)
        {
            // A dead robot only plays Explo; it neither draws its image nor moves.
            if (life <= 0) 
            {
                Explo(gr);
                return;
            }
            if (bmp == null) { gr.DrawEllipse(Pens.White, x_pos, y_pos, 10, 10); }
            else { gr.DrawImage(bmp, x_pos, y_pos, bmp.Width, bmp.Height); }
            using (Font fnt = new Font("Courier", 7))
                gr.DrawString("" + life, fnt, Brushes.GreenYellow, new PointF(x_pos, y_pos - 10));
            
            // Moving inside Draw means one step per paint, so speed is measured in pixels per
            // frame.
            Move();
        }
        //=============================================
       virtual public void Move() 
        {
            double x = -x_dest + x_pos;
            double y = -y_dest + y_pos;
            // The offset points from the destination to the robot, so subtracting cos and sin of
            // angle times speed steps toward the destination. Each step is cut to whole pixels:
            // speed 2 at 45 degrees moves 1 pixel on each axis.
            double len = GetLen(x_dest,y_dest,x_pos,y_pos);
            double angle = GetAngle(x/len,y/len);
            if (len > 6)
            {
                x_pos -= (int) (Math.Cos(angle) * speed);
                y_pos -= (int) (Math.Sin(angle) * speed);
            }
            // Retargets once len is under 10. Between 6 and 10 the robot still steps; under 6 it
            // only retargets.
            if (len < 10) 
            {
                x_dest = r.Next(800);
                y_dest = r.Next(600); 
            }
        }
    }
}

/*
 * Abstract base for moving robots, holding a destination, a life counter and an alive flag. While
 * life is above zero, Draw steps the position by dx and dy and paints the bitmap. At zero or below
 * it switches to Explo, which creates fragments on the first call and draws them on later calls.
 * Once a fragment has expired it clears alive, and the iterator then skips the robot.
 * CreateMemento and SetMemento save and restore only life.
 */
using System.Xml.XPath;
using System.Drawing;

namespace Logical_Model
{
    public abstract class Robo : Drawable
    {
        public int x_dest;
        public int y_dest;
        public int life;
        public int alive;

        protected bool explo_started;
        protected bool explo_ended;

        protected Partikle[] partikles;
        private Partikle[] partikles_circle = new CircleParticle[3];

        public Robo(Bitmap b)
        {
            partikles = new Partikle[10];
            bmp = b;
            
            dx = 0;
            dy = 0;
            alive = 1;
            x_pos = r.Next(500);
            y_pos = r.Next(500);
            // tmp is drawn from 0 to 3, so dx = tmp - 2 lies in -2 to 1. A zero is rerolled, which
            // leaves -2, -1 or 1, and dy is chosen the same way below.
            int tmp = r.Next(4);
            while (dx == 0)
            {
                dx = tmp - 2;
                tmp = r.Next(4);
            }
            tmp = r.Next(4);
            while (dy == 0)
            {
                dy = tmp - 2;
                tmp = r.Next(4);
            }
            // obj_type 0 is what the click handler and the iterator test to recognise a robot.
            obj_type = 0;
        }

        public Robo()
        {
            partikles = new Partikle[10];
            alive = 1;
            dx = 0;
            dy = 0;
            x_pos = r.Next(500);
            y_pos = r.Next(500);
            int tmp = r.Next(4);
            while (dx == 0)
            {
                dx = tmp - 2;
                tmp = r.Next(4);
            }
            tmp = r.Next(4);
            while (dy == 0)
            {
                dy = tmp - 2;
                tmp = r.Next(4);
            }
            obj_type = 0;
            
        }
        ~Robo()
        {

        }

        public virtual Robo Clone()
        {
            return null;            
        }

        public virtual void Dispose()
        {
        }

        public override void Draw(Graphics gr)
        {
           
            // From here on, the robot no longer moves or draws its sprite, and only the explosion
            // is shown.
            if (life <= 0)
            {
                Explo(gr);
                return;
            }   
            x_pos += dx;
            y_pos += dy;    
            if (bmp == null)
            {
                (gr).DrawEllipse(Pens.White, x_pos,
                    y_pos, 10, 10);
            }
            if (bmp != null)
            {
                gr.DrawImage( bmp, x_pos,y_pos, bmp.Width, bmp.Height);
            }
            using (Font fnt = new Font("Courier", 10))
                gr.DrawString(dx + " " + dy, fnt, Brushes.GreenYellow, x_pos, y_pos);
         
        }

        public virtual void Explo(Graphics gr)
        {
            explo_ended = true;
            // The fragments are created once, on the first Explo call, at the robot's position at
            // that moment.
            if (!explo_started)
            {
                for (int i = 0; i < 10; i++)
                {
                    // Each fragment starts inside the bitmap bounds, or a 10 by 10 box without a
                    // bitmap. Its per-axis speed is 0 to 9 times -1, 0 or 1, so it ranges from -9
                    // to 9.
                    partikles[i] = new Partikle(2, x_pos + r.Next(bmp == null ? 10 : bmp.Width), y_pos + r.Next(bmp == null ? 10 : bmp.Height), 2, 2, r.Next(10) * (r.Next(3) - 1), r.Next(10) * (r.Next(3) - 1));
                }
                for (int j = 0; j < 3; j++)
                {
                    // The circles start 10 by 10 at the robot's corner and grow by 1 to 10 pixels
                    // per frame on each axis.
                    partikles_circle[j] = new CircleParticle(2, x_pos , y_pos , 10, 10, r.Next(10) +1 , r.Next(10) + 1 );
                }

                explo_started = true;

            }
            for (int j = 0; j < 3; j++)
            {
                partikles_circle[j].Draw(gr);
            }

            // All fragments share the same 0.2-second lifetime, so once any of them reports dead,
            // alive is set to 0 for good.
            for (int i = 0; i < 10; i++)
            {
                (partikles[i]).Draw(gr);
                if (partikles[i].dead == 0)
                {
                    explo_ended = false;
                }
                    else
                {
                    this.alive = 0;
                }
            }
        }

        public Memento CreateMemento()
        {
            // Only life is captured, so restoring a memento resets health but not position or
            // speed.
            return new Memento(life);
        }

        public void SetMemento(Memento memento)
        {
            life = memento.State;
        }

    }
}

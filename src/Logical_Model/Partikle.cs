/*
 * Short-lived explosion fragments. A Partikle draws a small rectangle in one of three stock pens,
 * moves by dx and dy on each Draw, and sets dead once its lifetime has passed. CircleParticle
 * instead draws an ellipse centred on its start point that grows by dx and dy each frame without
 * moving.
 */
using System;
using System.Xml.XPath;
using System.Drawing;

namespace Logical_Model
{
    public class Partikle : Drawable
    {
        public long life_time;
        public long birth_date;
        public int dead;
        public Pen[] p = new Pen[3];
        public Pen p_draw;

        public Partikle(long l, int x, int y, int w, int h, int dx1, int dy1)
        {
            birth_date = (DateTime.Now).Ticks;
            // The lifetime is in 100-nanosecond ticks, so l = 2 gives 2,000,000 ticks, which is
            // 0.2 seconds.
            life_time = l * 1000 * 1000;
            x_pos = x;
            y_pos = y;
            width = w;
            height = h;
            dead = 0;
            dx = dx1;
            dy = dy1;
            p[0] = Pens.Orange;
            p[1] = Pens.Wheat;
            p[2] = Pens.RosyBrown;
            // One of the three stock pens is picked at random.
            p_draw = p[r.Next(3)];

        }
        public Partikle()
        {
        }

        public virtual void pieces(Graphics gr)
        {
            (gr).DrawRectangle(p_draw, x_pos, y_pos, width, height);
            
            Move();
        }
        public override void Draw(Graphics gr)
        {
            pieces(gr);
            // The check runs after drawing, so a particle is drawn at least once. Setting dead
            // does not stop later draws, and the caller decides what to do with it.
            if (life_time < ((DateTime.Now).Ticks - birth_date))
            {
                dead = 1;
            }


        }

        public void Move()
        {
            x_pos += dx;
            y_pos += dy;
        }
    }

    public class CircleParticle : Partikle
    {
        public CircleParticle(long l, int x, int y, int w, int h, int dx1, int dy1) : base(l, x, y, w, h, dx1, dy1)
        {
        }
        /// <summary>
        /// This override skips Move, so the circle keeps its centre while width and height grow by
        /// dx and dy per frame.
        /// </summary>
        public override void pieces(Graphics gr)
        {
            (gr).DrawEllipse(p_draw, x_pos-(width/2), y_pos-(height / 2), width, height);
            width += dx;
            height += dy;
        }
    }

}

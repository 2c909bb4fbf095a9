/*
 * Base type for every object drawn on the field. It holds position, size, per-frame step, bitmap
 * and a clock-seeded Random, and gives subclasses empty Draw and Exec hooks to override. GetLen
 * and GetAngle are the geometry helpers the robots use to steer. SetCommand stores a command for
 * subclasses to run.
 */
using System;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Drawing;
using System.Dynamic;

namespace Logical_Model
{
    public class Drawable
    {
        public int obj_type;
        public Random r;
        public int speed;
        public int x_pos;
        public int y_pos;
        public int width;
        public int height;
        public int dx;
        public int dy;
        public Bitmap bmp;
        protected Command com;
        
        public Drawable()
        {
            // The seed is the truncated tick count, so objects created within one clock tick can
            // get identical random sequences.
            r = new Random((int)(DateTime.Now).Ticks);
        }

        ~Drawable()
        {

        }

        public virtual void Draw(Graphics gr)
        {

        }

        public double GetLen(double x, double y, double x2, double y2)
        {
            // Plain Euclidean distance: for example (0,0) to (3,4) gives sqrt(9 + 16) = 5.
            double dx = (x2 - x);
            double dy = (y2 - y);
            return Math.Sqrt((dx * dx + dy * dy));
        }

        public double GetAngle(double x, double y)
        {
            if ((y >= 0) && (x >= 0))
                return (Math.Asin(y));
            else
                if ((y >= 0) && (x < 0))
                    return (Math.Acos(x));
                else
                    if ((y < 0) && (x >= 0))
                        return (Math.Asin(y) + 6.283184);
                    else
                        if ((y < 0) && (x < 0))
                            return (Math.Acos(y) + 1.570796);
            return -2;
        }

        public void SetCommand(Command c)
        {
            com = c;
        }

        public virtual void Exec()
        {

        }

    }
}

/*
 * Abstract factory that is itself drawn on the field. Each subclass supplies FactoryMethod to
 * build its kind of Robo from a bitmap, and ObjectPoolFabric.GetNew calls it when spawning. The
 * constructor places it at random within 700 by 500 and sets obj_type 1, which keeps it out of the
 * robot-only click and iterator checks.
 */
using System.Xml.XPath;
using System.Drawing;

namespace Logical_Model
{
    public abstract class Fabric_Base : Drawable
    {
        public int life;    
        public Bitmap product_bmp;
        public long spawn_time;

        public abstract Robo FactoryMethod(Bitmap b);

        public Fabric_Base()
        {
            x_pos = r.Next(700);
            y_pos = r.Next(500);
            obj_type = 1;
        }
        ~Fabric_Base()
        { 

        }
        public virtual void Set_Product_Bmp(Bitmap b)
        {
            product_bmp = b;
        }

        public virtual void Dispose()
        {
        }
        public virtual void AnOperation()
        {
        }

        public override void Draw(Graphics gr)
        {
            base.Draw(gr);        
            if (bmp != null)
            {
                (gr).DrawRectangle(Pens.Azure, x_pos, y_pos, bmp.Width, bmp.Height);                                
            }
            // The label shows the type name and coordinates at the top-left corner, and the font
            // is disposed after each draw.
            using (Font fnt = new Font("Colibri", 9))
                gr.DrawString(this.ToString() + " " + x_pos + " " + y_pos, fnt, Brushes.Coral, x_pos, y_pos);

        }
    }
}

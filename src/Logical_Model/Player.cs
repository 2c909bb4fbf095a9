/*
 * A Drawable that only draws a 10 by 10 blue-violet circle with its top-left corner at x_pos,
 * y_pos.
 */
using System.Drawing;

namespace Logical_Model
{
    class Player : Drawable
    {
        public Player()
        {
            
        }
        ~Player()
        { }

        public override void Draw(System.Drawing.Graphics gr)
        {
            (gr).DrawEllipse(Pens.BlueViolet, new Rectangle(
                x_pos, y_pos, 10, 10));            
        }
    }
}

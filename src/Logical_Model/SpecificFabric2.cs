/*
 * A single factory object that spawns RoboPiro robots at the centre of its image. Its three
 * get_instance overloads share one static instance. The first call fixes the position, image and
 * con; later calls return the same object unchanged.
 */
namespace Logical_Model
{
    public class SpecificFabric2: Fabric_Base
    {
        //====================================
        public Using_obs_Con con;
        //====================================
        static SpecificFabric2 instance;
        private SpecificFabric2(News mySubject, System.Drawing.Bitmap b)
        {
            // Fabr2_str receives mySubject. With a bitmap, the factory is placed at the fixed
            // point 300,400.
            con = new Using_obs_Con(new Fabr2_str(mySubject));
            bmp = b;
            x_pos = 300;
            y_pos = 400;
        }
        //
        public static SpecificFabric2 get_instance(News mySubject, System.Drawing.Bitmap b)
        {
            if (instance == null)
            { return instance = new SpecificFabric2(mySubject, b); }
            else { return instance; }
        }
        //====================================
        private SpecificFabric2(News mySubject)
        {
            con = new Using_obs_Con(new Fabr2_str(mySubject));
            // Without a bitmap, the position comes from r.Next(700) and r.Next(500) instead of
            // fixed values.
            x_pos = r.Next(700);
            y_pos = r.Next(500);
        }
        //
        public static SpecificFabric2 get_instance(News mySubject)
        {
            if (instance == null)
            { return instance = new SpecificFabric2(mySubject); }
            else { return instance; }
        }

        //====================================
        private SpecificFabric2()
        {
            // This overload creates no con, so con stays null.
            x_pos = r.Next(700);
            y_pos = r.Next(500);
        }
        //
        public static SpecificFabric2 get_instance()
        {
            if (instance == null)
            { return instance = new SpecificFabric2(); }
            else { return instance; }
        }
        //================================
        ~SpecificFabric2() { }

        public override void Dispose() { }
        //=======================================
        public override Robo FactoryMethod(System.Drawing.Bitmap b)
        {
            // Centres the robot on the factory's bmp, so bmp must be set, and only the bitmap
            // overload sets it here. At 300,400 with a 60 by 40 image, the robot starts at
            // 330,420.
            return new RoboPiro(b,x_pos + bmp.Width / 2,y_pos + bmp.Height / 2);
        }
        //========================================
        public override void AnOperation()
        {
        }
        //===================================
        public override void Draw(System.Drawing.Graphics gr)
        {
            // width and height are not set in this class, so the outline uses whatever values the
            // base holds.
            if (bmp == null) { gr.DrawRectangle(System.Drawing.Pens.Yellow, x_pos, y_pos, width, height); }
            else { gr.DrawImage(bmp, x_pos, y_pos, bmp.Width, bmp.Height); }
            
        }
    }
}

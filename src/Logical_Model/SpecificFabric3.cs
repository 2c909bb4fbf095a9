/*
 * A single factory object that spawns RoboStick robots and draws only its bitmap. Its get_instance
 * overloads share one static instance. The first call decides the strategy, image and position,
 * and the arguments of later calls are ignored.
 */
namespace Logical_Model
{
    public class SpecificFabric3: Fabric_Base
    {
        //====================================
        public Using_obs_Con con;
        //====================================
        static SpecificFabric3 instance;
        /// <summary>
        /// Sets no con, image or position.
        /// </summary>
        private SpecificFabric3() { }
        //
        public static SpecificFabric3 get_instance()
        {
            if (instance == null)
            {return instance = new SpecificFabric3();}
            else { return instance; }
        }
        //====================================
        private SpecificFabric3(News mySubject, System.Drawing.Bitmap b)
        {
            // ConcreteStrategyC is built with mySubject, and the position comes from r.Next(700)
            // and r.Next(500).
            con = new Using_obs_Con(new ConcreteStrategyC(mySubject));
            bmp = b;
            x_pos = r.Next(700);
            y_pos = r.Next(500);
        }
        //
        public static SpecificFabric3 get_instance(News mySubject, System.Drawing.Bitmap b)
        {
            if (instance == null)
            { return instance = new SpecificFabric3(mySubject, b); }
            else { return instance; }
        }

        //====================================
        private SpecificFabric3(News mySubject, System.Drawing.Bitmap b, System.Drawing.Point p)
        {
            con = new Using_obs_Con(new ConcreteStrategyC(mySubject));
            bmp = b;
            x_pos = r.Next(700);
            // Each coordinate is redrawn only while it equals p's, so the factory never sits on
            // the row or column through p but may still land right next to p.
            while (x_pos == p.X) { x_pos = r.Next(700); }
            y_pos = r.Next(500);
            while (y_pos == p.Y) { y_pos = r.Next(500); }
        }
        //
        public static SpecificFabric3 get_instance(News mySubject, System.Drawing.Bitmap b, System.Drawing.Point p)
        {
            if (instance == null)
            { return instance = new SpecificFabric3(mySubject, b, p); }
            else { return instance; }
        }
        //================================
        ~SpecificFabric3() { }

        public override void Dispose() { }
        //=======================================
        public override Robo FactoryMethod(System.Drawing.Bitmap b)
        {
            // Centres the robot on the factory's bmp: a 32 by 32 image at 100,200 gives a start
            // point of 116,216.
            return new RoboStick(b,x_pos + bmp.Width / 2,y_pos + bmp.Height / 2);
        }
        //========================================
        public override void AnOperation()
        {
        }
        //===================================
        public override void Draw(System.Drawing.Graphics gr)
        {
            // Unlike the other factories, this one draws no outline when bmp is null.
            if (bmp != null) { gr.DrawImage(bmp, x_pos, y_pos, bmp.Width, bmp.Height); }
             
        }
    }
}

/*
 * A single factory object that spawns RoboCockroach robots centred on its own image and draws
 * itself. All three get_instance overloads share one static instance. Whichever is called first
 * decides which constructor runs; later calls return that object and ignore their arguments.
 */
using System;

namespace Logical_Model
{
    public class SpecificFabric1 : Fabric_Base
    {
       
        //====================================
        public Using_obs_Con con;
        //====================================
        static SpecificFabric1 instance;
        /// <summary>
        /// Leaves con null, and leaves position and size at the base defaults.
        /// </summary>
        private SpecificFabric1() { }
        //
        public static SpecificFabric1 get_instance()
        {
            if (instance == null)
            { return instance = new SpecificFabric1(); }
            else { return instance; }
        }
        //=============================
        private SpecificFabric1(News mySubject)
        {
            x_pos = 10;
            y_pos = 10;
            width = 10;
            height = 10;
            // Builds a Fabr1_str, which registers a new observer with mySubject.
            con = new Using_obs_Con(new Fabr1_str(mySubject));
            // DateTime.Today is midnight, so Second here is always 0.
            spawn_time = DateTime.Today.Second;
        }
        //
        public static SpecificFabric1 get_instance(News mySubject)
        {
            if (instance == null)
            { return instance = new SpecificFabric1(mySubject); }
            else { return instance; }
        }
        //================================
        private SpecificFabric1(News mySubject, System.Drawing.Bitmap b)
        {
            bmp = b;
            x_pos = 10;
            y_pos = 10;
            width = 10;
            height = 10;
            // These replace the 10,10 set just above, so this factory sits at 100,500.
            x_pos = 100;
            y_pos = 500;
            con = new Using_obs_Con(new Fabr1_str(mySubject));
        }
        //
        public static SpecificFabric1 get_instance(News mySubject, System.Drawing.Bitmap b)
        {
            if (instance == null)
            { return instance = new SpecificFabric1(mySubject, b); }
            else { return instance; }
        }
        //================================
        ~SpecificFabric1(){}

        public override void Dispose()
        {
        }
        //=======================================
        public override Robo FactoryMethod(System.Drawing.Bitmap b )   
        {
          // Centres the robot using the factory's bmp, not b, so bmp must be set. A 40 by 40
          // bitmap at 100,500 spawns the robot at 120,520.
          return new RoboCockroach(b,x_pos + bmp.Width / 2,y_pos + bmp.Height / 2); 
          }
        //========================================
       public override void Draw(System.Drawing.Graphics gr)
        {
            if (bmp == null) { gr.DrawRectangle(System.Drawing.Pens.Yellow, x_pos, y_pos, width, height); }
            else { gr.DrawImage(bmp, x_pos, y_pos, bmp.Width, bmp.Height); } }
    }
}

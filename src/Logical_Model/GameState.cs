/*
 * Game screen states. GameState is a base with empty render and input hooks plus distance and
 * angle helpers, and GameState_Play is the running game. Its constructor loads sprites, creates
 * three factories and a command-driven RoboBug, and builds two pools and an iterator over one
 * shared 1000-slot Drawable array. Each Render clears the screen, draws live objects, updates the
 * fps figure and spawns robots from each factory on timers that shorten as score grows. A click on
 * a robot sets its life to zero and adds 10 points.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixvoria;

namespace Logical_Model
{
    class GameState
    {
        public GameState()
        { }
        //Непосредственно отображает графику в окне:

        public virtual void Render(Graphics gr)
        { }
        //Возникает при нажатии кнопки мыши:

        public virtual void MouseClick(int X, int Y)
        { }
        //Возникает при перемещении мыши:

        public virtual void MouseMove(int X, int Y)
        { }

        public virtual void KeyDown(int k)
        {

        }
        public double GetLen(double x, double y, double x2, double y2)
        {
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

    };

    class GameState_Play : GameState
    {
        private long score;
        private Player pl;
        private int key;

        private Bitmap bmp_robo1;
        private Bitmap bmp_robo2;
        private Bitmap bmp_robo3;
        private Bitmap bmp_robo4;

        private Bitmap bmp_fabric1;
        private Bitmap bmp_fabric2;
        private Bitmap bmp_fabric3;

        private News mysubj;
        private SpecificFabric1 cr1;
        private SpecificFabric2 cr2;
        private SpecificFabric3 cr3;

        private Font fnt_Cour;
        private int frames;
        public Drawable[] dr;
        public int drawable_total;
        private long td;
        private double fps;
        private Random rnd;

        private Form1 form;

        private ObjectPoolFabric ob_pl_f;
        private ObjectPoolSingle ob_pl_s;

        private ObjectsIterator objets;

        public GameState_Play(Form1 f)
        {
            form = f;
            rnd = new Random((int)((DateTime.Now).Ticks));
            pl = new Player();

            // The bitmaps are loaded by relative path from the process's current directory, and
            // Image.FromFile throws if a file is missing.
            bmp_robo1 = (Bitmap)Image.FromFile("robo1.bmp");
            bmp_fabric1 = (Bitmap)Image.FromFile("fabric1.bmp");
            bmp_fabric2 = (Bitmap)Image.FromFile("fabric2.bmp");
            bmp_fabric3 = (Bitmap)Image.FromFile("fabric3.bmp"); 

            bmp_robo2 = (Bitmap)Image.FromFile("robo2.bmp");
            bmp_robo3 = (Bitmap)Image.FromFile("robo3.bmp");
            bmp_robo4 = (Bitmap)Image.FromFile("robo4.bmp");

            // Fuchsia pixels become transparent, so sprites are drawn without their background
            // colour.
            bmp_robo1.MakeTransparent(Color.Fuchsia);
            bmp_robo2.MakeTransparent(Color.Fuchsia);
            bmp_robo3.MakeTransparent(Color.Fuchsia);
            bmp_robo4.MakeTransparent(Color.Fuchsia);

            bmp_fabric1.MakeTransparent(Color.Fuchsia);
            bmp_fabric2.MakeTransparent(Color.Fuchsia);
            bmp_fabric3.MakeTransparent(Color.Fuchsia);
           
            mysubj = new News();
            cr1 = SpecificFabric1.get_instance(mysubj, bmp_fabric1);
            cr2 = SpecificFabric2.get_instance(mysubj, bmp_fabric2);
            cr3 = SpecificFabric3.get_instance(mysubj, bmp_fabric3);



            fnt_Cour = new System.Drawing.Font("Courier", 10);
            // All drawable objects share this one array, and nothing beyond its 1000 slots can be
            // stored.
            dr = new Drawable[1000];
            td = (DateTime.Now.Ticks);

            // The factories fill slots 0 to 2 and the first RoboBug takes slot 3, before any pool
            // places objects.
            dr[drawable_total++] = cr1;
            dr[drawable_total++] = cr2;
            dr[drawable_total++] = cr3;
            // The receiver is built over dr and bound to the command handed to this RoboBug, whose
            // Draw runs it at most once per second.
            Reciever rec = new Reciever(dr);
            Command com = new RoboCommand();
            com.SetReciver(rec);
            RoboBug robo_bug = new RoboBug(bmp_robo4, 100, 100);
            robo_bug.SetCommand(com);
            dr[drawable_total++] = robo_bug;

            // free and total_cnt are static in ObjectPool, so both pools share one slot count and
            // one free list. Setting the count to 4 makes new spawns start at index 4.
            ob_pl_f = new ObjectPoolFabric(dr);
            ob_pl_f.SetCnt(drawable_total);

            ob_pl_s = new ObjectPoolSingle(dr);
            ob_pl_s.SetCnt(drawable_total);

            // The iterator walks the same array, so objects stored by the pools become visible to
            // Render without further registration.
            objets = new ObjectsIterator(dr);

        }

        
        public override void KeyDown(int k)
        {
            base.KeyDown(k);
            // The form reads changestate to switch state.
            if (k == (int)Keys.Escape)
            {
                form.changestate = 2;
            }
        }


        
        public override void Render(Graphics grfx)
        {
            // frames wraps to 0 past 1000. Normally the one-second block below resets it first.
            if ((frames++) > 1000)
            {
                frames = 0;

            }
            // fps becomes the number of frames drawn in the last second.
            if (((DateTime.Now).Ticks - td) > TimeSpan.TicksPerSecond)
            {
                fps = frames;
                frames = 0;
                td = (DateTime.Now.Ticks);
            }

            grfx.Clear(Color.Black);
            grfx.DrawString(score + " fps: " + fps,
               fnt_Cour, Brushes.Green, new PointF(form.Width / 2, 10));


            // The iterator must be rewound every frame, because Next leaves it at the end of the
            // array.
            objets.ToBegining();
            while (!objets.IsDone())
            {
                // Next skips empty slots and robots whose alive is 0. It returns null once it runs
                // past the end, and the null check absorbs that.
                Drawable d = objets.Next() as Drawable;
                if (d != null)
                {
                    d.Draw(grfx);
                }
               
            }

            
            // The interval in seconds uses long integer division. For cr1 at score 0 it is 5/1+1 =
            // 6, at score 300 it is 5/2+1 = 3, and from score 1500 it is 0+1 = 1. The same formula
            // gives cr2 10 seconds and cr3 14 seconds at score 0.
            if (((DateTime.Now).Ticks - cr1.spawn_time) > (((5 / (score / 300 + 1) + 1))) * TimeSpan.TicksPerSecond)
            {

                // ObjectPoolFabric ignores type and coordinates and asks the passed factory, cr1
                // here, to build the robot with the given bitmap.
                ob_pl_f.GetNew(0, 0, 0, bmp_robo1, cr1);
                cr1.spawn_time = (DateTime.Now).Ticks; 
            }

            //cr2:            
            if (((DateTime.Now).Ticks - cr2.spawn_time) > (((9 / (score / 500 + 1) + 1))) * TimeSpan.TicksPerSecond)
            {

                ob_pl_f.GetNew(0, 0, 0, bmp_robo2, cr2);
                cr2.spawn_time = (DateTime.Now).Ticks;
            }

            //cr3:            
            if (((DateTime.Now).Ticks - cr3.spawn_time) > (((13 / (score / 700 + 1) + 1))) * TimeSpan.TicksPerSecond)
            {

                ob_pl_f.GetNew(0, 0, 0, bmp_robo3, cr3);
                cr3.spawn_time = (DateTime.Now).Ticks;
            }
        }
            
        

        public override void MouseClick(int X, int Y)
        {
            base.MouseClick(X, Y);

            
            // The scan covers slots 0 to total_cnt - 1, the count shared by both pools.
            for (int i = 0;i<ob_pl_f.GetCnt();i++)
            {
                if (dr[i] != null && (X > dr[i].x_pos && X < (dr[i].x_pos + (dr[i].bmp.Width))) &&
                    (Y > dr[i].y_pos && Y< (dr[i].y_pos + (dr[i].bmp.Height))) &&
                     dr[i].obj_type == 0)
                {
                    (dr[i] as Robo).life = 0;
                    // Every robot under the cursor is hit and scores 10, so two overlapping robots
                    // give 20 for one click.
                    score += 10;
                }
            }

        }
    }
}

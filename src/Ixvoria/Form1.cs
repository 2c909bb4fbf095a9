/*
 * Runs the game loop. A 10 ms timer calls Refresh, each paint renders the current GameState, and
 * mouse and key events are passed on to that state. A state asks for a switch by writing a code
 * into changestate. The form acts on it only at the start of the next paint, so a state is never
 * replaced while one of its own methods is running. Codes 1, 2 and 3 select play, the start menu
 * and the credits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Ixvoria.Properties;
using Logical_Model;

namespace Ixvoria
{
    public partial class Form1 : Form
    {
        GameState state;
        public int changestate;
        public Form1()
        {
            InitializeComponent();
            // Overrides the White transparency key set in InitializeComponent, so white pixels are
            // painted instead of being cut out of the window.
            TransparencyKey = Color.Empty;
            state = new GameState_Start(this);
        }
        //=======================================================
        private void Form1_Load(object sender, EventArgs e)
        {
        }
        //=======================================
        public void Run()
        {
        }
        //====================================
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Refresh();
        }
        //====================================
        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            // Each switch builds a new state object, so the old state's mouse position, timers and
            // offsets are dropped. Any other positive code is simply cleared.
            if (changestate > 0)
            {
                if (changestate == 1)
                { state = new GameState_Play(this); }
                if (changestate == 2)
                { state = new GameState_Start(this); }

                if (changestate == 3)
                { state = new GameState_Credits(this); }
             changestate = 0;
            }
            state.Render(e.Graphics);
        }
        //
        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
            state.MouseClick(e.X, e.Y);
        }
        //
        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            
        }
        //
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is passed as an int key code; states compare it with Keys.Escape.
            state.KeyDown(e.KeyValue);
        }
        //
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            
        }
        //
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            state.MouseMove(e.X,e.Y);
        }



    

    }
}

/*
 * These xUnit tests drive the game through a Form1 subclass that raises the form's own mouse, key
 * and paint events and renders each frame into an off-screen bitmap. They then check the outcome
 * through pixel colours, the private state and score fields read by reflection, the drawable array
 * and the static pool count. A click or key press only sets changestate, and the tests expect the
 * next paint to switch to the requested state and reset changestate to 0. Because the pool count
 * and factories are static, the tests share them and must not run in parallel.
 */
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Logical_Model;
using Xunit;

namespace Ixvoria.Tests
{
    /// <summary>
    /// Raises the form's own events, so input and paint reach the states through Form1's handlers.
    /// </summary>
    class TestForm : Form1
    {
        /// <summary>
        /// Replaced on every PaintOnce, so it only ever holds the latest frame.
        /// </summary>
        public Bitmap Screen;

        public GameState State
        {
            // Reads Form1's private "state" field; the cast throws if it holds something other
            // than a GameState.
            get { return (GameState)typeof(Form1).GetField("state", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
        }

        public void PaintOnce()
        {
            // Sized to the client area, so colour checks see only what this paint drew.
            Screen = new Bitmap(ClientSize.Width, ClientSize.Height);
            using (Graphics g = Graphics.FromImage(Screen))
            {
                PaintEventArgs e = new PaintEventArgs(g, ClientRectangle);
                // Background first and then OnPaint, the same order as a real paint.
                OnPaintBackground(e);
                OnPaint(e);
            }
        }

        /// <summary>
        /// A single left click at client coordinates.
        /// </summary>
        public void Click(int x, int y) { OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }

        public void Hover(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, x, y, 0)); }

        public void Press(Keys k) { OnKeyDown(new KeyEventArgs(k)); }
    }

    // One class, so the tests run one after another: the pools' count and the factories are static.
    public class GameTests
    {
        /// <summary>
        /// Compares ARGB values, so only an exact colour counts, and it stops at the first matching
        /// pixel.
        /// </summary>
        static bool Shows(Bitmap b, Color c)
        {
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                    if (b.GetPixel(x, y).ToArgb() == c.ToArgb()) return true;
            return false;
        }

        static GameState_Play StartPlay(TestForm form)
        {
            // The click only requests the switch; the paint after it applies it, which is why the
            // cast below succeeds.
            form.Click(300, 125); // "Start Game"
            form.PaintOnce();
            return (GameState_Play)form.State;
        }

        static long Score(GameState_Play play)
        {
            // The score is a private long, so the boxed value is unboxed as long.
            return (long)typeof(GameState_Play).GetField("score", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(play);
        }

        [Fact]
        public void StartMenuHighlightsHoveredItemAndDrawsLightningNearAnchor()
        {
            TestForm form = new TestForm();
            form.Hover(300, 125);
            form.PaintOnce();
            Assert.True(Shows(form.Screen, Color.Gold));

            form.Hover(440, 300); // within 100 px of the anchor (431,295)
            form.PaintOnce();
            Assert.True(Shows(form.Screen, Color.LightBlue));
            // Moving off the item clears the gold highlight.
            Assert.False(Shows(form.Screen, Color.Gold));
        }

        [Fact]
        public void StartGameOpensPlayScreenWithFactoriesBugAndObservers()
        {
            TestForm form = new TestForm();
            form.Click(100, 500); // outside both items
            Assert.Equal(0, form.changestate);

            GameState_Play play = StartPlay(form);
            Assert.Equal(0, form.changestate);
            // Three factories at indexes 0 to 2, then the bug at index 3.
            Assert.Equal(4, play.drawable_total);
            SpecificFabric1 cr1 = Assert.IsType<SpecificFabric1>(play.dr[0]);
            SpecificFabric2 cr2 = Assert.IsType<SpecificFabric2>(play.dr[1]);
            SpecificFabric3 cr3 = Assert.IsType<SpecificFabric3>(play.dr[2]);
            Assert.IsType<RoboBug>(play.dr[3]);
            Assert.IsType<Observer_type_1>(((Fabr1_str)cr1.con.m_Strategy).obs);
            Assert.IsType<Observer_type_2>(((Fabr2_str)cr2.con.m_Strategy).obs);
            Assert.IsType<Observer_type_3>(((ConcreteStrategyC)cr3.con.m_Strategy).obs);
        }

        [Fact]
        public void PlayingSpawnsFromEachFactoryAndTheBugClonesItself()
        {
            TestForm form = new TestForm();
            GameState_Play play = StartPlay(form);
            // Setting spawn_time to 0 makes every factory due to spawn on the next frame.
            for (int i = 0; i < 3; i++) (play.dr[i] as Fabric_Base).spawn_time = 0; // last spawn long ago
            int before = ObjectPool.total_cnt;

            form.PaintOnce();
            int n = ObjectPool.total_cnt;
            // The last three slots must hold the new robots in factory order: cockroach, piro,
            // stick.
            Assert.True(n >= before + 3);
            Assert.IsType<RoboCockroach>(play.dr[n - 3]);
            Assert.IsType<RoboPiro>(play.dr[n - 2]);
            Assert.IsType<RoboStick>(play.dr[n - 1]);

            // Exec on the bug adds one clone at the next free index, with the same x position.
            play.dr[3].Exec();
            Assert.Equal(n + 1, ObjectPool.total_cnt);
            Assert.IsType<RoboBug>(play.dr[n]);
            Assert.Equal(play.dr[3].x_pos, play.dr[n].x_pos);
        }

        [Fact]
        public void ClickedRobotExplodesScoresTenAndIsSkippedOnceTheExplosionEnds()
        {
            TestForm form = new TestForm();
            GameState_Play play = StartPlay(form);
            Robo bug = (Robo)play.dr[3];
            bug.x_pos = 770; // clear of every robot spawned in the first frame
            bug.y_pos = 10;

            // 770 + 16 = 786 and 10 + 16 = 26, so the click lands 16 px inside the bug's corner.
            form.Click(786, 26);
            Assert.Equal(0, bug.life);
            Assert.Equal(10, Score(play));

            form.PaintOnce();
            // Sleeping past the particle lifetime lets the second paint end the explosion, so the
            // iterator no longer yields the bug.
            Thread.Sleep(300); // particles live 0.2 s
            form.PaintOnce();
            ObjectsIterator it = new ObjectsIterator(play.dr);
            while (!it.IsDone()) Assert.NotSame(bug, it.Next());
        }

        [Fact]
        public void EscOnPlayScreenReturnsToStartMenuAndOtherKeysDoNothing()
        {
            TestForm form = new TestForm();
            StartPlay(form);
            // Any key other than Esc leaves changestate at 0.
            form.Press(Keys.Enter);
            Assert.Equal(0, form.changestate);

            form.Press(Keys.Escape);
            // 2 requests the start menu, and the paint below applies it.
            Assert.Equal(2, form.changestate);
            form.PaintOnce();
            Assert.IsType<GameState_Start>(form.State);
        }

        [Fact]
        public void CreditsOpensFromStartMenuAndEscReturns()
        {
            TestForm form = new TestForm();
            form.Click(400, 325); // "Credits"
            // 3 requests the credits screen.
            Assert.Equal(3, form.changestate);
            form.PaintOnce();
            Assert.IsType<GameState_Credits>(form.State);
            Assert.True(Shows(form.Screen, Color.MidnightBlue));

            form.Press(Keys.Escape);
            Assert.Equal(2, form.changestate);
        }

        [Fact]
        public void PointInCountsTheBorderAsOutside()
        {
            GameState_Start start = new GameState_Start(new TestForm());
            Rectangle rc = new Rectangle(10, 10, 20, 20);
            // The rectangle spans 10 to 30, so (11,29) is inside, while the left edge x = 10 and
            // the bottom edge y = 30 count as outside.
            Assert.True(start.PointIn(11, 29, rc));
            Assert.False(start.PointIn(10, 20, rc));
            Assert.False(start.PointIn(20, 30, rc));
        }

        [Fact]
        public void PoolsDropRequestsOnceTheArrayIsFullAndRefillReleasedSlots()
        {
            TestForm form = new TestForm();
            GameState_Play play = StartPlay(form);
            while (ObjectPool.total_cnt < play.dr.Length) play.dr[3].Exec();

            // Once the array is full, further requests are dropped and the count stays at
            // dr.Length.
            play.dr[3].Exec();
            ObjectPoolFabric fabric = new ObjectPoolFabric(play.dr);
            ObjectPoolSingle single = new ObjectPoolSingle(play.dr);
            fabric.GetNew(0, 0, 0, null, play.dr[0]);
            single.GetNew(0, 0, 0, null, null);
            Assert.Equal(play.dr.Length, ObjectPool.total_cnt);
            form.PaintOnce();

            // Released slots take the next robots, here without a bitmap: drawn as circles, then exploded.
            fabric.Reliese(10);
            // Each Reliese frees one slot, so the next GetNew of that pool refills slot 10 or 11.
            single.Reliese(11);
            fabric.GetNew(0, 0, 0, null, play.dr[0]);
            single.GetNew(0, 0, 0, null, null);
            Assert.IsType<RoboCockroach>(play.dr[10]);
            Assert.IsType<RoboBug>(play.dr[11]);
            Assert.Null(play.dr[11].bmp);
            // Paints a robot with a null bitmap, which is drawn as a circle.
            form.PaintOnce();
            ((Robo)play.dr[10]).life = 0;
            // With life at 0, this paint takes the explosion path.
            form.PaintOnce();
        }

        [Fact]
        public void IteratorSkipsRobotsThatAreNoLongerAlive()
        {
            RoboStick live = new RoboStick(null);
            RoboStick dead = new RoboStick(null);
            dead.alive = 0;
            // Next skips dead robots and, once no live one remains, returns null.
            ObjectsIterator it = new ObjectsIterator(new Drawable[] { dead, live, dead, null });
            Assert.Same(live, it.Next());
            Assert.Null(it.Next());
            Assert.True(it.IsDone());

            it = new ObjectsIterator(new Drawable[] { dead, live });
            // A dead robot at index 0 is skipped as well.
            Assert.Same(live, it.Next());
        }
    }
}

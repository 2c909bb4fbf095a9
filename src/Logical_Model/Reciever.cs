namespace Logical_Model
{
    public class Reciever : ObjectPool
    {
        public Ixvoria.Form1 reciever_main;
        public Drawable reciever_object;
        
        //=============================
        public Reciever()
        {}
        //========================
        public Reciever(Drawable[] p):base(p)
        {}
        //================================
        public void ExecComMain(Robo r)
        {pool[total_cnt++] = r.Clone(); }

        
    }
}

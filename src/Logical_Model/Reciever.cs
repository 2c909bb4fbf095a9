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
        {
            // Like the pools' GetNew, a clone past the array's capacity is dropped.
            if (total_cnt < pool.Length)
            {pool[total_cnt++] = r.Clone(); }
        }

        
    }
}

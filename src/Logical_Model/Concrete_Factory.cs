using System.Collections.Generic;
using System.Xml.XPath;
using System.Drawing;

namespace Logical_Model
{
    /// <summary>
    /// Holds a single int snapshot that cannot be changed after construction.
    /// </summary>
    public class Memento
    {
        private int _state;

        // Constructor
        public Memento(int state)
        {
            this._state = state;
        }
     
        public int State
        {
            get { return _state; }
        }
    }


    public class Reviver
    {
        private Memento back_up;      
     
        public Memento Back_up
        {
            get { return back_up; }
            set { back_up = value; }
        }


    }


    
    public class ObjectPool
    {
        //Состояние класса:

        //Массив объектов, передаваемый пулу.
        public Drawable[] pool;

        /// <summary>
        /// free and total_cnt are static, so every pool instance and subclass shares one index list
        /// and one count.
        /// </summary>
        public  static List<int> free;

        public static int total_cnt = 0;
       
        public ObjectPool()
        {
            free = new List<int>();
        }

        public ObjectPool(Drawable[] p)
        {
            free = new List<int>();
            pool = p;
        }
        
        // метод GetNew(type, x, y, b, obj) создания нового объекта, здесь для базового класса пустой.
        public virtual void GetNew(int type, int x, int y, Bitmap b,  object obj)
        {            
           
        }       
       
        //метод Reliese() - освобождает объект, добавляя его индекс в список free
        public virtual void Reliese( int rel)
        {
            free.Add(rel);
        }

        // Puts a new object at a released index if there is one, else after the last object;
        // when the array is full, the object is dropped without notice.
        protected void Store(Drawable d)
        {
            if (free.Count != 0)
            {
                pool[free[0]] = d;
                free.RemoveAt(0);
            }
            else if (total_cnt < pool.Length)
            {
                pool[total_cnt++] = d;
            }
        }


        public int GetCnt()
        {
            return(total_cnt);
        }


        public void SetCnt(int i)
        {
            total_cnt = i;
        }


       
    }


   
    public class ObjectPoolSingle : ObjectPool
    {
        public ObjectPoolSingle()
       {
       }
        public ObjectPoolSingle(Drawable[] p) : base(p)
        {
           pool = p;
        }
        public override void Reliese(int rel)
        {
            ObjectPool.free.Add(rel);
        }
        // метод GetNew(type, x, y, b, obj)создания нового объекта. Объект текущего типа
        public override void GetNew(int type, int x, int y, Bitmap b, object obj)
        {           
          
            // The type value picks the robot: 0 for a bug, 1 for a cockroach, 2 for Piro, 3
            // for Stick; any other value creates nothing.
            switch (type)
            {
                case 0:
                    {
                        
                        Store(new RoboBug(b, x, y));
                        break;
                    }
                case 1:
                        Store(new RoboCockroach(b, x, y));
                        break;

                case 2:
                            
                    Store(new RoboPiro(b, x, y));
                    break;

                case 3:
                    {
                        {
                            Store(new RoboStick(b, x, y));
                            break;
                        }
                    }
            }
        }       
    }

   
    public class ObjectPoolFabric : ObjectPool
    {
        public ObjectPoolFabric()
       {
       }
        public ObjectPoolFabric(Drawable[] p)
            : base(p)
        {
           pool = p;
        }
        public override void Reliese(int rel)
        {
            ObjectPool.free.Add(rel);
        }
        // метод GetNew(type, x, y, b, obj)создания нового объекта.  Объект фабрики
        public override void GetNew(int type, int x, int y, Bitmap b, object obj)
        {
            // obj must be a Fabric_Base; anything else leaves d null and FactoryMethod then
            // throws.
            Fabric_Base d = obj as Fabric_Base;
                
            // The robot is built before the capacity check, so when the pool is full it is
            // simply discarded.
            Store(d.FactoryMethod(b));
        }
        
    }

}

/*
 * Three concrete observers that each react to Update by writing their number and the message to
 * the console. Each keeps a public News field, and two also keep a strategy field. Observer_type_3
 * holds a Fabr1_str, and Observer_type_1 holds a ConcreteStrategyC. The registering strategy
 * classes create the observers and hand them to News.Register.
 */
using System;

namespace Logical_Model
{
    //Каждый наблюдатель зависит от объекта Subject (news),
    //в котором был зарегистрирован.
        
    public class Observer_type_3 : Observer_base
    {
               
        //Используеться агрегация для присоединения
        //(т.е. не управляется временем жизни присоединяющего класса).
        public News m_ConcreteSubject;
        public Fabr1_str m_ConcreteStrategyA;


        public Observer_type_3()
        { 

        }
        ~Observer_type_3()
        { 

        
        
        }

    
        public override void Dispose()
        {

        }
      
        /// <summary>
        /// The message is appended with no space after the colon: Update("x") prints "Observer 3
        /// reacting:x".
        /// </summary>
        public override void Update( string s)
        {
                System.Console.WriteLine("Observer 3 reacting:" + s);
        }

    }

    public class Observer_type_2 : Observer_base
    {
        
        //Используеться агрегация для присоединения.
        public News m_ConcreteSubject;
        public Observer_type_2()
        {

        }
        ~Observer_type_2()
        { 

        
        
        }

        public override void Dispose()
        {

        }
         

      
        /// <summary>
        /// The message is appended directly after the colon, in the same format as the other
        /// observers.
        /// </summary>
        public override void Update(string s )
        {
            System.Console.WriteLine("Observer 2 reacting:" + s );
        }

    }

    public class Observer_type_1 : Observer_base
    {
        //Агрегация для присоединения.
        public News m_ConcreteSubject;

        public ConcreteStrategyC m_ConcreteStrategyC;
        public Observer_type_1()
        {

        }
        ~Observer_type_1()
        { 

        }
        
        public override void Dispose()
        {

        }

        public override void Update( string s )
        {
                System.Console.WriteLine("Observer 1 reacting:" + s);

        }

    }

}

/*
 * Strategy classes whose constructors each create one observer of their own kind, register it with
 * the given News subject and write a line to the console. Str_for_use_obs is the abstract base
 * with an empty Dispose and the AlgorithmInterface hook. Both concrete strategies leave that hook
 * empty, so construction and registration are all they do.
 */
using System;
using System.Xml.XPath;

namespace Logical_Model
{
    public abstract class Str_for_use_obs
    {
        public Str_for_use_obs()
        {

        }
        ~Str_for_use_obs()
        { 

        }
        public virtual void Dispose()
        {
        }
       
        public abstract void AlgorithmInterface();

    }

    public class ConcreteStrategyC : Str_for_use_obs
    {
        
       /// <summary>
       /// Holds the observer that the constructor registered with News, so the caller can reach the
       /// same instance later.
       /// </summary>
       public Observer_type_3 obs;

        public ConcreteStrategyC(News mySubject)
        {

           
                //Создаётся объект Observer_type_3, который присоединяется к News.
                obs = new Observer_type_3();
                //Добавление к News объекта наблюдателя (здесь Observer_type_3):
                mySubject.Register(obs);
                System.Console.WriteLine("stratey C");
            
        }
        ~ConcreteStrategyC()
        { 
        
        }

        public override void Dispose()
        {

        }


        public override void AlgorithmInterface()
        {

        }

    }

    public class Fabr2_str : Str_for_use_obs
    {


        /// <summary>
        /// Same role as ConcreteStrategyC.obs, but here the observer registered with News is an
        /// Observer_type_2.
        /// </summary>
        public Observer_type_2 obs;
        public Fabr2_str(News mySubject)
        {
           
                //Создаётся объект Observer_type_2, который присоединяется к News.
                obs = new Observer_type_2();
                //Добавление к News объекта наблюдателя (здесь Observer_type_2):
                mySubject.Register(obs);
                System.Console.WriteLine("stratey B");

           
        }
        ~Fabr2_str()
        { 

        }

        public override void Dispose()
        {

        }
        public override void AlgorithmInterface()
        {

        }

    }
}

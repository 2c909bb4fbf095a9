/*
 * Strategy whose constructor creates an Observer_type_1, registers it with the given News so it
 * receives Notify messages, and writes a line to the console.
 */
using System;

namespace Logical_Model
{
    public class Fabr1_str: Str_for_use_obs
    {
        public Observer_type_1 obs;
        public Fabr1_str(News mySubject){
            obs = new Observer_type_1(); 
            mySubject.Register(obs);

            Console.WriteLine("stratey 1");
        }

        ~Fabr1_str() { }

        public override void Dispose() { }
        //============================
        public override void AlgorithmInterface()
        {
        }
    }
}

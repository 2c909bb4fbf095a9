/*
 * Keeps a list of observers and passes each Notify message to every one of them, in registration
 * order, through Update.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Logical_Model
{
    public class News
    {
        ArrayList observers;

        public News()
        {
            observers = new ArrayList();
        }

        public void Register(Observer_base observer)
        {
            // Contains compares with Equals, so an observer registered twice is added and logged
            // only once.
            if (!observers.Contains(observer))
            {
                observers.Add(observer);
                System.Console.WriteLine("observer attached " + observer.ToString());
            }
        }

        public void Unregister(Observer_base observer)
        {
            if (observers.Contains(observer))
            {
                observers.Remove(observer);
            }
        }

        public void Notify(string message)
        {
            // Unregistering an observer during this loop changes the ArrayList being enumerated,
            // which makes foreach throw.
            foreach (Observer_base fl in observers)
            {
                fl.Update(message);
            }
        }

        
    }
}

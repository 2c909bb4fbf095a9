/*
 * Abstract observer: subclasses implement Update to react to a string message.
 */
namespace Logical_Model
{
    public abstract class Observer_base
    {
        public abstract void Update(string s);
        
        public Observer_base()
        {

        }

        ~Observer_base()
        { 

        }
        public virtual void Dispose()
        {
        }
    }
}

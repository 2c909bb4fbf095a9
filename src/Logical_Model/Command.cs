/*
 * Base command that holds a Reciever, given to its constructor or to SetReciver. Execute does
 * nothing until a subclass overrides it.
 */
namespace Logical_Model
{
    public class Command
    {
        protected Reciever reciver;
        //
        public Command(){ }
        //
        public Command(Reciever f) {reciver = f;}
        public void SetReciver(Reciever r){reciver = r;}
        //
        public virtual void Execute(Robo r) { }
       

    }
}

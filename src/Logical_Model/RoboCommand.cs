/*
 * Execute passes the robot to ExecComMain, which pools a clone of it.
 */
namespace Logical_Model
{
    public class RoboCommand:Command
    {
       
        public override void Execute(Robo r){reciver.ExecComMain(r);}
    }
}

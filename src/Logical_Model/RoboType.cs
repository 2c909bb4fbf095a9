/*
 * Enums naming the object kinds and the four kinds of robot.
 */
namespace Logical_Model
{
    internal enum Types { robot, fabrik}
    //====================================
    public enum RoboTypes { robo_bug,robo_cockroach,robo_piro,robo_stick }

   
}

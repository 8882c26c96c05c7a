/*
 * One event class for three jump notices, told apart only by the type string given.
 */
namespace Events
{
    public class JumpEvent : Event
    {
        public const string STARTED = "JumpEvent.STARTED";
        public const string HIGH = "JumpEvent.HIGH";
        public const string HUGE = "JumpEvent.HUGE";

        public JumpEvent(string type) : base(type)
        {
        }
    }
}

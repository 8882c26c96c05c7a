/*
 * A player death notice with the fixed type DeathEvent and no data.
 */
namespace Events
{
    public class DeathEvent : Event
    {
        public const string TYPE = "DeathEvent";

        public DeathEvent() : base(TYPE)
        {
        }
    }
}

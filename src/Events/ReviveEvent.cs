/*
 * A revive notice with the fixed type ReviveEvent and no data.
 */
namespace Events
{
    public class ReviveEvent : Event
    {
        public const string TYPE = "ReviveEvent";

        public ReviveEvent() : base(TYPE)
        {
        }
    }
}

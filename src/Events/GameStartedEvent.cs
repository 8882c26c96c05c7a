/*
 * Marks the start of a game and carries nothing beyond its type.
 */
namespace Events
{
    public class GameStartedEvent : Event
    {
        public const string TYPE = "GameStartedEvent";

        public GameStartedEvent() : base(TYPE)
        {
        }
    }
}

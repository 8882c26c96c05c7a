/*
 * Carries the judged Landing to listeners, which read it through Landing.IsPerfect.
 */
using Gameplay;

namespace Events
{
    public class LandingValidatedEvent : Event
    {
        public const string TYPE = "LandingValidatedEvent";

        public LandingValidatedEvent(Landing landing) : base(TYPE)
        {
            Landing = landing;
        }

        public Landing Landing { get; private set; }
    }
}

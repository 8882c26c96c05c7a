/*
 * Challenge notices told apart by their type string; three are constants here, and others are
 * passed as literal strings.
 */
namespace Events
{
    public class ChallengeEvent : Event
    {
        public const string Started = "ChallengeEvent.Started";
        public const string Failed = "ChallengeEvent.Failed";
        public const string FinishLineReached = "ChallengeEvent.FinishLineReached";

        public ChallengeEvent(string type) : base(type)
        {
        }
    }
}

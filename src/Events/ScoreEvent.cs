namespace Events
{
    /// <summary>
    /// Points scored during a game; each event carries only what was added.
    /// </summary>
    public class ScoreEvent : Event
    {
        public const string TYPE = "ScoreEvent";

        public ScoreEvent(int score) : base(TYPE)
        {
            Score = score;
        }

        public int Score { get; private set; }
    }
}

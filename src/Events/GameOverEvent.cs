/*
 * Ends a game and carries an int score chosen by the sender.
 */
namespace Events
{
    public class GameOverEvent : Event
    {
        public const string TYPE = "GameOverEvent";

        public GameOverEvent(int score) : base(TYPE)
        {
            Score = score;
        }

        public int Score { get; private set; }
    }
}

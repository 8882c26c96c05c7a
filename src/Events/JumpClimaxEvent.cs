namespace Events
{
    /// <summary>
    /// Sent at the top of a jump, with the height reached.
    /// </summary>
    public class JumpClimaxEvent : Event
    {
        public const string TYPE = "JumpClimaxEvent";

        public JumpClimaxEvent(float maxHeight) : base(TYPE)
        {
            MaxHeight = maxHeight;
        }

        public float MaxHeight { get; private set; }
    }
}

namespace Events
{
    /// <summary>
    /// Sent each time a stat saves a new value.
    /// </summary>
    public class StatUpdateEvent : Event
    {
        public const string TYPE = "StatUpdateEvent";

        public StatUpdateEvent(string key, int value) : base(TYPE)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; private set; }
        public int Value { get; private set; }
    }
}

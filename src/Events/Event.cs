namespace Events
{
    /// <summary>
    /// Base of every game event; listeners are chosen by its type string.
    /// </summary>
    public class Event
    {
        public Event(string type)
        {
            Type = type;
        }

        public string Type { get; private set; }
    }
}

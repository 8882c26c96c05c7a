/*
 * An event whose type string is chosen by the sender; it carries no data.
 */
namespace Events
{
    public class ButtonEvent : Event
    {
        public ButtonEvent(string type) : base(type)
        {
        }
    }
}

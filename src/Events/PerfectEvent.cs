/*
 * Type strings for perfect-landing notices: one each for a perfect and a plain landing, and one
 * each for entering and leaving max.
 */
namespace Events
{
    public class PerfectEvent : Event
    {
        public const string PERFECT_LANDING = "PerfectEvent.PERFECT_LANDING";
        public const string NON_PERFECT_LANDING = "PerfectEvent.NON_PERFECT_LANDING";
        public const string ENTER_MAX = "PerfectEvent.ENTER_MAX";
        public const string EXIT_MAX = "PerfectEvent.EXIT_MAX";

        public PerfectEvent(string type) : base(type)
        {
        }
    }
}

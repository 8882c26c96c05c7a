/*
 * Names one skin by its type and its id; both are needed, since the same SkinId exists for each of
 * the three skin types.
 */
using Skins;

namespace Events
{
    /// <summary>
    /// Sent as "SkinEvent.Unlocked", "SkinEvent.Selected" or "SkinEvent.Used".
    /// </summary>
    public class SkinEvent : Event
    {
        public SkinEvent(string type, SkinType skinType, SkinId skinId) : base(type)
        {
            SkinType = skinType;
            SkinId = skinId;
        }

        public SkinType SkinType { get; private set; }
        public SkinId SkinId { get; private set; }
    }
}

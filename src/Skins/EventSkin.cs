/*
 * Unlocks a skin when a named game event arrives and a subclass check on that event passes. The
 * listener is added only while the skin is locked. Each event is held in a field just long enough
 * for the parameterless condition check to read it.
 */
using Events;

namespace Skins
{
    public abstract class EventSkin : BaseSkin
    {
        private readonly string _unlockingEventType;
        private Event _lastUnlockingEvent;

        protected EventSkin(SkinType skinType, SkinId skinId, Currency.PriceTier price, string unlockingEventType) : base(skinType, skinId, price)
        {
            _unlockingEventType = unlockingEventType;
            if (!IsUnlocked())
            {
                GameEvents.AddListener(_unlockingEventType, OnUnlockingEventTriggered);
            }
        }

        /// <summary>
        /// This hides the base Unlock without overriding it, so TryUnlock, which is declared in
        /// BaseSkin, calls BaseSkin.Unlock. After an unlock through the event path, the listener
        /// stays registered, and later events stop at the IsUnlocked check.
        /// </summary>
        public new void Unlock()
        {
            base.Unlock();
            GameEvents.RemoveListener(_unlockingEventType, OnUnlockingEventTriggered);
        }

        private void OnUnlockingEventTriggered(Event e)
        {
            _lastUnlockingEvent = e;
            TryUnlock();
            // Clearing the field makes any TryUnlock outside this handler see no event, so the
            // condition check returns false.
            _lastUnlockingEvent = null;
        }

        protected override bool UnlockConditionsAreMet()
        {
            if (_lastUnlockingEvent == null)
            {
                return false;
            }

            return UnlockConditionsAreMetWithEvent(_lastUnlockingEvent);
        }

        protected abstract bool UnlockConditionsAreMetWithEvent(Event e);

        public override string GetProgress()
        {
            return null;
        }
    }
}

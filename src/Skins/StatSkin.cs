using Events;
using UnityEngine;

namespace Skins
{
    /// <summary>
    /// Unlocks once the value saved for a stat reaches a given value; it checks again on each
    /// update of that stat, so it unlocks during play.
    /// </summary>
    public class StatSkin : BaseSkin
    {
        private readonly string _statKey;
        private readonly int _valueToReach;

        public StatSkin(SkinType skinType, SkinId skinId, Currency.PriceTier price, string statKey, int valueToReach) : base(skinType, skinId, price)
        {
            _statKey = statKey;
            _valueToReach = valueToReach;

            if (!IsUnlocked())
            {
                GameEvents.AddListener(StatUpdateEvent.TYPE, OnStatUpdated);
            }
        }

        private void OnStatUpdated(Events.Event e)
        {
            if (((StatUpdateEvent) e).Key == _statKey)
            {
                TryUnlock();
            }
        }

        protected override bool UnlockConditionsAreMet()
        {
            // A stat saves its value under its key.
            return PlayerPrefs.GetInt(_statKey, 0) >= _valueToReach;
        }

        public override string GetProgress()
        {
            // Example: 4 games played of 10 shows "4/10".
            return PlayerPrefs.GetInt(_statKey, 0) + "/" + _valueToReach;
        }
    }
}

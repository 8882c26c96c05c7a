/*
 * Keeps one skin's unlocked, selected and "new" flags as 0/1 ints in PlayerPrefs, so they outlast
 * the session, under keys built from its type and id names. Subclasses decide when the skin
 * unlocks through UnlockConditionsAreMet, which TryUnlock checks only while the skin is still
 * locked. Unlock sets the unlocked and new flags, dispatches SkinEvent.Unlocked, sends an
 * analytics event and starts listening for game and challenge starts. The first such start while
 * the skin is selected clears the new flag, stops listening and dispatches SkinEvent.Used.
 */
using System;
using System.Collections.Generic;
using Events;
using UnityEngine;

namespace Skins
{
    public abstract class BaseSkin
    {
        /// <summary>
        /// Keys take the form prefix, type name, underscore, id name; for example, type Player with
        /// id Alien gives "Skins_Unlocked_Player_Alien".
        /// </summary>
        private readonly string _prefsUnlockedKey;
        private readonly string _prefsSelectedKey;
        private readonly string _prefsIsNewKey;

        public SkinType Type { get; protected set; }
        public SkinId Id { get; protected set; }
        public Currency.PriceTier Price { get; protected set; }
        
        protected BaseSkin(SkinType skinType, SkinId skinId, Currency.PriceTier price)
        {
            Type = skinType;
            Id = skinId;
            Price = price;

            string skinTypeName = Enum.GetName(typeof(SkinType), skinType);
            string skinIdName = Enum.GetName(typeof(SkinId), skinId);

            _prefsUnlockedKey = "Skins_Unlocked_" + skinTypeName + "_" + skinIdName;
            _prefsSelectedKey = "Skins_Selected_" + skinTypeName + "_" + skinIdName;
            _prefsIsNewKey = "Skins_IsNew_" + skinTypeName + "_" + skinIdName;
            
            // After a reload, a skin that was unlocked but never used needs its start listeners
            // again. IsNew is virtual, so a subclass override already decides the result here.
            if (IsNew())
            {
                GameEvents.AddListener("GameStartedEvent", OnGameStarted);
                GameEvents.AddListener("ChallengeEvent.Started", OnGameStarted);
            }
        }

        public bool IsUnlocked()
        {
            return PlayerPrefs.GetInt(_prefsUnlockedKey, 0) == 1;
        }
        
        public bool IsSelected()
        {
            return PlayerPrefs.GetInt(_prefsSelectedKey, 0) == 1;
        }
        

        public virtual bool IsNew()
        {
            return PlayerPrefs.GetInt(_prefsIsNewKey, 0) == 1;
        }
        
        public void Select()
        {
            Debug.Log("Selecting skin : " + this);
            PlayerPrefs.SetInt(_prefsSelectedKey, 1);
        }

        public void UnSelect()
        {
            PlayerPrefs.SetInt(_prefsSelectedKey, 0);
        }


        /// <summary>
        /// Records the unlock as not paid with currency. TryUnlock uses this overload.
        /// </summary>
        public void Unlock()
        {
            Unlock(false);
        }
        
        public void Unlock(bool withCurrency)
        {
            Debug.Log("Unlocking skin : " + this);
            PlayerPrefs.SetInt(_prefsUnlockedKey, 1);
            // The skin stays marked new until a game or challenge starts while it is selected; see
            // OnGameStarted.
            PlayerPrefs.SetInt(_prefsIsNewKey, 1);
            
            GameEvents.DispatchEvent(new SkinEvent("SkinEvent.Unlocked", Type, Id));
            // Added on every call, so unlocking the same skin twice registers the handlers twice.
            GameEvents.AddListener("GameStartedEvent", OnGameStarted);
            GameEvents.AddListener("ChallengeEvent.Started", OnGameStarted);

            Dictionary<string, object> analyticsParams = new Dictionary<string, object>
            {
                {"Name", Enum.GetName(typeof(SkinId), Id)},
                {"Type", Enum.GetName(typeof(SkinType), Type)},
                {"With Currency", withCurrency}
            };
            VoodooSauce.TrackCustomEvent("Skin Unlocked", analyticsParams);
        }

        public void TryUnlock()
        {
            if (IsUnlocked())
            {
                return;
            }

            if (UnlockConditionsAreMet())
            {
                Unlock();
            }
        }

        /// <summary>
        /// An unselected skin keeps listening, so the new flag clears at the first start after the
        /// skin is selected.
        /// </summary>
        private void OnGameStarted(Events.Event e)
        {
            if (!IsSelected())
            {
                return;
            }

            Debug.Log(this + " is not new anymore.");
            PlayerPrefs.SetInt(_prefsIsNewKey, 0);
            GameEvents.RemoveListener("GameStartedEvent", OnGameStarted);
            GameEvents.RemoveListener("ChallengeEvent.Started", OnGameStarted);
            // Used-skin events go out only from here, once per skin, when its new flag is cleared.
            GameEvents.DispatchEvent(new SkinEvent("SkinEvent.Used", Type, Id));
        }

        public override string ToString()
        {
            return "Skin(" + Enum.GetName(typeof(SkinType), Type) + ":" + Enum.GetName(typeof(SkinId), Id) + ")";
        }

        protected abstract bool UnlockConditionsAreMet();

        public abstract string GetProgress();
    }
}

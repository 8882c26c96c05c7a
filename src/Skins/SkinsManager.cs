/*
 * Builds three fixed skin catalogues (player, ground and setting) in Awake, calls TryUnlock on
 * every skin, then restores each kind's saved selection or selects its default. SelectSkin is the
 * single path for changing a selection: it marks the matching skin selected and all others
 * unselected, records it as the current skin for that kind, and broadcasts a selection event.
 * BuySkin checks the skin's state, spends currency, unlocks the skin and then calls SelectSkin.
 * The lookup and count methods read the arrays built in Awake, so they need Awake to have run
 * first.
 */
using System.Linq;
using Currency;
using Events;
using Gameplay.Player;
using Skins.GroundSkins;
using Skins.PlayerSkins;
using Skins.SettingSkins;
using UnityEngine;

namespace Skins
{
	public class SkinsManager : MonoBehaviour
	{
		/// <summary>
		/// Assigned in Awake and stays null until an instance has woken.
		/// </summary>
		public static SkinsManager Instance;

		/// <summary>
		/// Matched to skins by Id in GetSkinAssets, not by array position.
		/// </summary>
		[SerializeField]
		private SkinAssets[] _playerSkinsAssets;

		[SerializeField]
		private SkinAssets[] _groundSkinsAssets;

		[SerializeField]
		private SkinAssets[] _settingSkinsAssets;

		public BaseSkin CurrentPlayerSkin
		{
			// Falls back to index 0, the default skin, while no skin is recorded as current;
			// before Awake the array is null, so this throws.
			get { return _currentPlayerSkin ?? _playerSkins[0]; }
		}

		public BaseSkin CurrentGroundSkin
		{
			get { return _currentGroundSkin ?? _groundSkins[0]; }
		}

		public BaseSkin CurrentSettingSkin
		{
			get { return _currentSettingSkin ?? _settingSkins[0]; }
		}

		/// <summary>
		/// Filled once in Awake with the default skin at index 0, which the Current getters and
		/// GetCurrentSkinForType depend on.
		/// </summary>
		private BaseSkin[] _playerSkins;
		private BaseSkin[] _groundSkins;
		private BaseSkin[] _settingSkins;

		/// <summary>
		/// Null until SelectSkin records a match, and reset to null if SelectSkin gets an id that
		/// is not in the catalogue.
		/// </summary>
		private BaseSkin _currentPlayerSkin;
		private BaseSkin _currentGroundSkin;
		private BaseSkin _currentSettingSkin;

		private void Awake()
		{
			Instance = this;

			var playerDefaultSkin = new PlayerDefaultSkin();
			var groundDefaultSkin = new GroundDefaultSkin();
			var settingDefaultSkin = new SettingDefaultSkin();

			// Array order sets the order returned by GetSkinsForType, and index 0 must stay the
			// default.
			_playerSkins = new BaseSkin[]
			{
				playerDefaultSkin,
				new PlayerFireballSkin(),
				new PlayerBasketballSkin(),
				new PlayerBeachSkin(),
				new PlayerTronSkin(),
				new PlayerBlackHoleSkin(),
				new PlayerUnicornSkin(),
				new PlayerLoveSkin(),
				new PlayerAngelSkin(),
				new PlayerDemonSkin(),
				new PlayerDiamondSkin(),
				new PlayerGhostSkin(),
				new PlayerAlienSkin(),
				new PlayerWinkSkin(),
				new PlayerGlassSkin(),
				new PlayerDonutSkin(),
				new PlayerPoolSkin(),
				new PlayerBowlingSkin(),
				new PlayerBaseballSkin(),
				new PlayerDiscoSkin(),
				new PlayerLavaSkin(),
				new PlayerEyeSkin(),
				new PlayerFootballSkin(),
				new PlayerSkullSkin(),
				new PlayerStarSkin(),
				new PlayerVinylSkin(),
				new PlayerFireballRedSkin(),
				new PlayerFireballGreenSkin(),
				new PlayerFireballPurpleSkin(),
				new PlayerLightningSkin()
			};

			_groundSkins = new BaseSkin[]
			{
				groundDefaultSkin,
				new GroundCountrySkin(),
				new GroundLavaSkin(),
				new GroundBeachSkin(),
				new GroundTronSkin(),
				new GroundSpaceSkin(),
				new GroundSnowSkin(),
				new GroundCandySkin()
			};

			_settingSkins = new BaseSkin[]
			{
				settingDefaultSkin,
				new SettingNightSkin(),
				new SettingCountrySkin(),
				new SettingLavaSkin(),
				new SettingBeachSkin(),
				new SettingTronSkin(),
				new SettingSpaceSkin(),
				new SettingSnowSkin(),
				new SettingCandySkin()
			};


			foreach (var skin in _playerSkins)
			{
				skin.TryUnlock();
			}

			foreach (var skin in _groundSkins)
			{
				skin.TryUnlock();
			}

			foreach (var skin in _settingSkins)
			{
				skin.TryUnlock();
			}


			// The first skin that reports itself selected wins, and break stops the scan. Because
			// SelectSkin unselects all the others, a saved state with two selected skins keeps
			// only the earlier one.
			foreach (var playerSkin in _playerSkins)
			{
				if (!playerSkin.IsSelected())
				{
					continue;
				}

				SelectSkin(SkinType.Player, playerSkin.Id);
				break;
			}

			// Nothing selected yet, as on a first launch: the default skin is selected and saved.
			if (_currentPlayerSkin == null)
			{
				SelectSkin(SkinType.Player, playerDefaultSkin.Id);
			}


			foreach (var groundSkin in _groundSkins)
			{
				if (!groundSkin.IsSelected())
				{
					continue;
				}

				SelectSkin(SkinType.Ground, groundSkin.Id);
				break;
			}

			// Same fallback as for the player skin: with no saved selection, the default is
			// selected.
			if (_currentGroundSkin == null)
			{
				SelectSkin(SkinType.Ground, groundDefaultSkin.Id);
			}


			foreach (var settingSkin in _settingSkins)
			{
				if (!settingSkin.IsSelected())
				{
					continue;
				}

				SelectSkin(SkinType.Setting, settingSkin.Id);
				break;
			}

			if (_currentSettingSkin == null)
			{
				SelectSkin(SkinType.Setting, settingDefaultSkin.Id);
			}
		}

		/// <summary>
		/// Does a linear scan over the catalogue for the kind. If the id matches nothing, every
		/// skin is unselected and the current field becomes null, so the getter falls back to index
		/// 0. The event is still dispatched in that case. Any type other than Player or Ground is
		/// handled as Setting.
		/// </summary>
		public void SelectSkin(SkinType type, SkinId id)
		{
			var skins = GetSkinsForType(type);

			BaseSkin currentSkin = null;
			foreach (var skin in skins)
			{
				if (skin.Id == id)
				{
					currentSkin = skin;
					skin.Select();
				}
				else
				{
					skin.UnSelect();
				}
			}

			if (type == SkinType.Player)
			{
				_currentPlayerSkin = currentSkin;
			}
			else if (type == SkinType.Ground)
			{
				_currentGroundSkin = currentSkin;
			}
			else
			{
				_currentSettingSkin = currentSkin;
			}

			GameEvents.DispatchEvent(new SkinEvent("SkinEvent.Selected", type, id));

			// Searches the scene on every call. The player controller gets its own copy of the
			// event, and no copy is sent when no controller is present.
			var player = FindObjectOfType<PlayerController>();
			if (player != null)
			{
				player.DispatchEvent(new SkinEvent("SkinEvent.Selected", type, id));
			}
		}

		/// <summary>
		/// An unknown id makes GetSkin return null, and reading Price then throws. An unlocked skin
		/// or a price of 0 or less throws. If the player can't afford it, nothing changes: for
		/// example, price 500 with a balance of 300 returns false. Otherwise currency is spent
		/// before the unlock and the selection happen.
		/// </summary>
		public bool BuySkin(SkinType type, SkinId id)
		{
			var skin = GetSkin(type, id);
			var price = (int) skin.Price;


			if (skin.IsUnlocked())
			{
				throw new System.Exception("Skin already unlocked!");
			}

			if (price <= 0)
			{
				throw new System.Exception("Trying to buy a free skin!");
			}

			if (!CurrencyManager.Instance.CanAfford(price))
			{
				Debug.Log("Not enough money.");
				return false;
			}


			Debug.Log("Spending " + price + " to buy " + skin + " ...");
			CurrencyManager.Instance.Spend(price);

			Debug.Log("Skin is bought, unlocking and selecting it.");
			skin.Unlock(true);
			SelectSkin(type, id);

			return true;
		}

		public BaseSkin[] GetSkinsForType(SkinType skinType)
		{
			if (skinType == SkinType.Player)
			{
				return _playerSkins;
			}
			else if (skinType == SkinType.Ground)
			{
				return _groundSkins;
			}

			return _settingSkins;
		}

		/// <summary>
		/// New skins are the unlocked ones still flagged new, so the used count plus the new count
		/// equals the unlocked count. For example, 5 unlocked with 2 new gives 3 used.
		/// </summary>
		public BaseSkin[] GetNewSkinsForType(SkinType skinType)
		{
			return GetSkinsForType(skinType).Where(s => s.IsUnlocked() && s.IsNew()).ToArray();
		}

		public int GetUsedSkinsCountForType(SkinType skinType)
		{
			var skins = GetSkinsForType(skinType);

			var usedSkins = 0;
			foreach (var skin in skins)
			{
				if (skin.IsUnlocked() && !skin.IsNew())
				{
					usedSkins++;
				}
			}

			return usedSkins;
		}

		public int GetUnlockedSkinsCountForType(SkinType skinType)
		{
			var skins = GetSkinsForType(skinType);

			var unlockedSkinsCount = 0;
			foreach (var skin in skins)
			{
				if (skin.IsUnlocked())
				{
					unlockedSkinsCount++;
				}
			}

			return unlockedSkinsCount;
		}

		/// <summary>
		/// Counts the whole catalogue, locked skins included.
		/// </summary>
		public int GetSkinsCountForType(SkinType skinType)
		{
			if (skinType == SkinType.Player) return _playerSkins.Length;
			if (skinType == SkinType.Ground) return _groundSkins.Length;

			return _settingSkins.Length;
		}

		/// <summary>
		/// Returns the first skin with a matching id, or null when none matches.
		/// </summary>
		public BaseSkin GetSkin(SkinType skinType, SkinId skinId)
		{
			var skins = GetSkinsForType(skinType);

			foreach (var skin in skins)
			{
				if (skin.Id == skinId)
				{
					return skin;
				}
			}

			return null;
		}

		/// <summary>
		/// Searches the inspector asset lists, which are separate from the catalogues, and returns
		/// null when the list has no entry for the id.
		/// </summary>
		public SkinAssets GetSkinAssets(SkinType skinType, SkinId skinId)
		{
			SkinAssets[] skinAssets;

			if (skinType == SkinType.Player)
			{
				skinAssets = _playerSkinsAssets;
			}
			else if (skinType == SkinType.Ground)
			{
				skinAssets = _groundSkinsAssets;
			}
			else
			{
				skinAssets = _settingSkinsAssets;
			}

			foreach (var asset in skinAssets)
			{
				if (asset.Id == skinId)
				{
					return asset;
				}
			}

			return null;
		}

		/// <summary>
		/// Never returns null once Awake has run, because the getters fall back to index 0.
		/// </summary>
		public BaseSkin GetCurrentSkinForType(SkinType skinType)
		{
			if (skinType == SkinType.Player)
			{
				return CurrentPlayerSkin;
			}

			if (skinType == SkinType.Ground)
			{
				return CurrentGroundSkin;
			}

			return CurrentSettingSkin;
		}
	}
}

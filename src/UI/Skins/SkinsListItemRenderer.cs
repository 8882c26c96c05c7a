/*
 * Draws one skin entry in a scrolling list: its selector sprite, dimmed when locked, plus selected
 * and new markers once unlocked. Awake subscribes to the unlock, select and use skin events, and
 * OnDestroy removes the same three listeners. Each event triggers a redraw only when its skin type
 * matches this item's data.
 */
using Events;
using Skins;
using UI;
using UnityEngine;
using UnityEngine.UI;
using Event = Events.Event;

namespace UI.Skins
{
	public class SkinsListItemRenderer : ScrollListItemRenderer<SkinsListItemRendererData, SkinsListItemRenderer>
	{
		#region Inspector fields

		[SerializeField]
		private Image _image;

		[SerializeField]
		private GameObject _selectedImage;

		[SerializeField]
		private GameObject _newImage;

		#endregion

		#region Constants

		private static readonly Color LockedColor = new Color(0.1f, 0.1f, 0.1f, 0.35f);

		#endregion

		#region Unity lifecycle methods

		private void Awake()
		{
			base.Awake();

			GameEvents.AddListener("SkinEvent.Unlocked", OnSkinChanged);
			GameEvents.AddListener("SkinEvent.Selected", OnSkinChanged);
			GameEvents.AddListener("SkinEvent.Used", OnSkinChanged);
		}

		#endregion

		#region Event handling

		private void OnSkinChanged(Event e)
		{
			var skinEvent = (SkinEvent) e;
			// Only the type is compared, so every item of that type redraws on any such event,
			// whichever skin the event concerns.
			if (skinEvent.SkinType == Data.SkinType)
			{
				UpdateRenderer();
			}
		}

		#endregion

		#region Drawing renderer

		protected override void UpdateRenderer()
		{
			_image.sprite = SkinsManager.Instance.GetSkinAssets(Data.SkinType, Data.SkinId).SkinSelectorSprite;

			var skin = SkinsManager.Instance.GetSkin(Data.SkinType, Data.SkinId);
			if (skin.IsUnlocked())
			{
				_image.color = new Color(1f, 1f, 1f, 1f);
				_selectedImage.SetActive(skin.IsSelected());
				_newImage.SetActive(skin.IsNew());
			}
			else
			{
				// A locked skin keeps its sprite but is tinted near-black and mostly transparent.
				// Both markers stay hidden even if the skin reports itself as selected or new.
				_image.color = LockedColor;
				_selectedImage.SetActive(false);
				_newImage.SetActive(false);
			}
		}

		#endregion

		#region Unity lifecycle methods

		private void OnDestroy()
		{
			GameEvents.RemoveListener("SkinEvent.Unlocked", OnSkinChanged);
			GameEvents.RemoveListener("SkinEvent.Selected", OnSkinChanged);
			GameEvents.RemoveListener("SkinEvent.Used", OnSkinChanged);
		}

		#endregion
	}
}

/*
 * Sets the icon image to the selector sprite of the skin passed to Init, fetched from the skins
 * manager.
 */
using Skins;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Skins
{
	public class SkinUnlockNotification : MonoBehaviour
	{
		[SerializeField]
		private Image _icon;

		public void Init(SkinType skinType, SkinId skinId)
		{
			_icon.sprite = SkinsManager.Instance.GetSkinAssets(skinType, skinId).SkinSelectorSprite;
		}
	}
}

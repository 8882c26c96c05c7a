using System.Linq;
using Skins;
using UnityEngine;

namespace UI.Skins
{
	/// <summary>
	/// The skins of the selected tab's type, a row each, centred on the current skin; an unlocked
	/// skin centred in the list becomes the selected skin.
	/// </summary>
	public class SkinsList : ScrollList<SkinsListItemRenderer, SkinsListItemRendererData>
	{
		#region Event handling

		/// <summary>
		/// Called by the tab group of the skins menu, whose tabs are SkinsTabs.
		/// </summary>
		public void OnTabSelected(Tab tab)
		{
			var skinType = ((SkinsTab) tab).SkinType;
			var currentSkin = SkinsManager.Instance.GetCurrentSkinForType(skinType);

			var itemsData = SkinsManager.Instance.GetSkinsForType(skinType)
				.Select(skin => new SkinsListItemRendererData(skinType, skin.Id, this)).ToArray();
			SetContent(itemsData);
			SelectItem(itemsData.First(data => data.SkinId == currentSkin.Id), false, false);
		}

		#endregion

		protected override void OnItemSelected()
		{
			// A drag leaves no item selected until it snaps.
			if (SelectedItem == null)
			{
				return;
			}

			var skin = SkinsManager.Instance.GetSkin(SelectedItem.Data.SkinType, SelectedItem.Data.SkinId);
			if (skin.IsUnlocked())
			{
				SkinsManager.Instance.SelectSkin(skin.Type, skin.Id);
			}
		}
	}
}

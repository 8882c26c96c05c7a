/*
 * Holds the skin type and id that one list row shows, along with the owning skins list, which is
 * handed to the base data type.
 */
using Skins;
using UI;

namespace UI.Skins
{
	public class SkinsListItemRendererData : ScrollListItemRendererData<SkinsListItemRenderer, SkinsListItemRendererData>
	{
		public SkinType SkinType { get; private set; }
		public SkinId SkinId { get; private set; }

		public SkinsListItemRendererData(SkinType skinType, SkinId skinId, SkinsList skinsList) : base(skinsList)
		{
			SkinType = skinType;
			SkinId = skinId;
		}
	}
}

/*
 * A tab that shows how many skins of its type are unlocked, as text such as 3/10. The count is
 * written at Start. It is rewritten on each skin unlock event, whatever type that event concerns.
 * The listener added in Awake is removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Events;
using Skins;
using Event = Events.Event;

namespace UI.Skins
{
	public class SkinsTab : Tab
	{
		public SkinType SkinType;

		#region Inspector fields

		[SerializeField]
		private Text _progressText;

		#endregion

		#region Unity lifecycle methods

		private void Awake()
		{
			base.Awake();

			GameEvents.AddListener("SkinEvent.Unlocked", OnSkinUnlocked);
		}

		#region Unity lifecycle methods

		private void Start()
		{
			UpdateProgressText();
		}

		#endregion

		#region Event handling

		private void OnSkinUnlocked(Event obj)
		{
			UpdateProgressText();
		}

		#endregion

		private void UpdateProgressText()
		{
			_progressText.text = SkinsManager.Instance.GetUnlockedSkinsCountForType(SkinType) + "/" + SkinsManager.Instance.GetSkinsCountForType(SkinType);
		}

		private void OnDestroy()
		{
			GameEvents.RemoveListener("SkinEvent.Unlocked", OnSkinUnlocked);
		}

		#endregion
	}
}

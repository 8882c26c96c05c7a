/*
 * A clickable tab that asks its group to select it, and tweens its button's scale up or down when
 * the group selects or unselects it. TabGroup sets the group link in its own Awake, so a tab with
 * no group ignores clicks.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
	public class Tab : MonoBehaviour
	{
		[HideInInspector]
		public TabGroup TabGroup;

		#region Inspector fields

		[SerializeField]
		private float _unselectedScale = 1.0f;

		[SerializeField]
		private float _selectedScale = 1.2f;

		[SerializeField]
		private float _transitionDuration = 0.2f;

		#endregion
		
		private Button _button;
		private bool _isSelected;

		public bool IsSelected { get { return _isSelected; } }

		#region Unity lifecycle methods

		protected void Awake()
		{
			_isSelected = false;
			
			_button = GetComponentInChildren<Button>();
			_button.onClick.AddListener(OnTriggered);
		}
		
		#endregion

		#region Event handling

		public void OnTriggered()
		{
			// A click on a tab that is already selected does nothing, so the group is not notified
			// again.
			if (_isSelected) return;

			if (TabGroup != null)
			{
				TabGroup.TabSelected(this);
			}
		}

		#endregion

		public void Select()
		{
			_isSelected = true;
			
			_button.transform.DOScale(_selectedScale, _transitionDuration);
		}
		
		public void Unselect()
		{
			_isSelected = false;
			
			_button.transform.DOScale(_unselectedScale, _transitionDuration);
		}
	}
}

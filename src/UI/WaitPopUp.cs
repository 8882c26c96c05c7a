/*
 * A spinner popup reached through static methods. Awake records this instance and hides it, and
 * Show and Hide then toggle that instance's object. Enabling the popup starts endless spins of the
 * arrow and its shadow under a shared tween id, and disabling it kills those tweens.
 */
using DG.Tweening;
using UnityEngine;

namespace UI
{
	public class WaitPopUp : MonoBehaviour
	{
		private static WaitPopUp _instance;

		[SerializeField]
		private UnityEngine.UI.Image _arrow;

		[SerializeField]
		private UnityEngine.UI.Image _arrowShadow;

		[SerializeField]
		private float _rotationDuration;

		#region Private fields

		private const string TweensId = "WaitPopUp";

		#endregion

		#region Static methods

		public static void Show()
		{
			_instance.gameObject.SetActive(true);
		}

		public static void Hide()
		{
			_instance.gameObject.SetActive(false);
		}

		#endregion

		#region Unity lifecycle methods

		private void Awake()
		{
			_instance = this;

			Hide();
		}

		#endregion

		private void OnEnable()
		{
			// Each loop adds a full 360 degree turn relative to the current angle, at constant
			// speed, taking _rotationDuration seconds per turn.
			_arrow.transform.DOLocalRotate(new Vector3(0, 0, 360), _rotationDuration, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1).SetId(TweensId);
			_arrowShadow.transform.DOLocalRotate(new Vector3(0, 0, 360), _rotationDuration, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1).SetId(TweensId);
		}

		private void OnDisable()
		{
			DOTween.Kill(TweensId, false);
		}
	}
}

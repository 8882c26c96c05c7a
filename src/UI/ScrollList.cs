/*
 * Generic horizontal paging list built on a ScrollRect on the same object, whose content needs a
 * HorizontalLayoutGroup and which must sit under a Canvas. SetContent creates one renderer per
 * data item, and a subclass reacts to selection changes through OnItemSelected. Starting a drag
 * cancels animations and clears the selection. Releasing starts a coroutine that waits for the
 * horizontal velocity to drop, picks the nearest page and selects it. Selecting an item tweens the
 * content so that item is centred. Page width comes from the prefab width plus layout spacing, and
 * it is recomputed in Update after a forced layout rebuild.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI
{
public abstract class ScrollList<ItemRenderer, ItemRendererData> : MonoBehaviour, IBeginDragHandler,
                                                                   IEndDragHandler
    where ItemRendererData : ScrollListItemRendererData<ItemRenderer, ItemRendererData>
    where ItemRenderer : ScrollListItemRenderer<ItemRendererData, ItemRenderer>
{
    [SerializeField]
    private ItemRenderer _itemRendererPrefab;
    [SerializeField]
    private float _maxVelocityForSnapping;
    [SerializeField]
    private float _snapDuration;

    private ScrollRect _scrollRect;
    protected List<ItemRenderer> ItemRenderers;
    private float _pageWidth;
    private bool _requestRebuild;

    protected string TweensId { get; private set; }
    protected ItemRenderer SelectedItem { get; private set; }

    protected void Awake()
    {
        // The per-instance id lets DOTween.Kill stop only this list's tweens, not those of other
        // lists.
        TweensId = "List.TweensId." + gameObject.GetInstanceID();
        _scrollRect = GetComponent<ScrollRect>();
        ItemRenderers = new List<ItemRenderer>();
        ComputePageWidth();
    }

    public void SetContent(ItemRendererData[] itemsData)
    {
        // Stops any pending snap coroutine and scroll tween before the renderers they refer to are
        // destroyed.
        DOTween.Kill(TweensId);
        StopAllCoroutines();

        RemoveRenderers();
        DisplayRenderers(itemsData);
    }

    private void DisplayRenderers(ItemRendererData[] itemsData)
    {
        foreach (ItemRendererData itemData in itemsData)
        {
            ItemRenderer itemRenderer = Instantiate(_itemRendererPrefab, _scrollRect.content);
            itemRenderer.SetData(itemData);
            ItemRenderers.Add(itemRenderer);
        }
        // The layout rebuild and page-width update are deferred to the next Update.
        _requestRebuild = true;
    }

    private void RemoveRenderers()
    {
        foreach (ItemRenderer itemRenderer in ItemRenderers)
        {
            Destroy(itemRenderer.gameObject);
        }
        ItemRenderers.Clear();
    }

    private void ComputePageWidth()
    {
        var contentLayoutGroup     = _scrollRect.content.GetComponent<HorizontalLayoutGroup>();
        var canvasRectTransform    = GetComponentInParent<Canvas>().GetComponent<RectTransform>();
        float itemRendererWidth    = _itemRendererPrefab.gameObject.GetComponent<RectTransform>().sizeDelta.x;
        // Padding each side by half the leftover canvas width centres the first and last items.
        // For example, a canvas of 1080 and an item of 600 give 240; the int cast truncates odd
        // halves.
        var sidePadding = (int)((canvasRectTransform.sizeDelta.x - itemRendererWidth) / 2);

        contentLayoutGroup.padding.left = contentLayoutGroup.padding.right = sidePadding;
        // For example, an item of 600 with spacing of 20 gives a page width of 620, the distance
        // between neighbouring item centres.
        _pageWidth = itemRendererWidth + contentLayoutGroup.spacing;
    }

    private void Update()
    {
        if (_requestRebuild)
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate(_scrollRect.content);
            ComputePageWidth();
            _requestRebuild = false;
        }
    }

    public void SelectItem(ItemRendererData itemData, bool animated, bool playButtonClickSound)
    {
        foreach (ItemRenderer itemRenderer in ItemRenderers)
        {
            // Matches by reference and stops at the first match. Data that matches no renderer
            // leaves the selection unchanged.
            if (itemData != itemRenderer.Data)
                continue;

            SelectItem(itemRenderer, animated, playButtonClickSound);
            break;
        }
    }

    public void SelectItem(ItemRenderer item, bool animated, bool playButtonClickSound)
    {
        // Re-selecting the current item does nothing. Passing null clears the selection and still
        // calls OnItemSelected, without scrolling.
        if (item == SelectedItem)
            return;

        SelectedItem = item;
        if (item != null)
            ScrollToItem(item, animated ? _snapDuration : 0, playButtonClickSound);

        OnItemSelected();
    }

    protected abstract void OnItemSelected();

    private void StopAnimations()
    {
        DOTween.Kill(TweensId);
        StopAllCoroutines();
    }

    public void OnBeginDrag(PointerEventData data)
    {
        StopAnimations();
        SelectItem((ItemRenderer) null, false, false);
    }

    public void OnEndDrag(PointerEventData data)
    {
        StartCoroutine(SnapToClosestPageWhenVelocityIsLowEnough());
    }

    private IEnumerator SnapToClosestPageWhenVelocityIsLowEnough()
    {
        // Yields once per frame until the ScrollRect's inertia has slowed enough.
        while (Mathf.Abs(_scrollRect.velocity.x) > _maxVelocityForSnapping)
            yield return null;

        ItemRenderer closestItem = GetClosestItem(_scrollRect.content.localPosition.x);
        SelectItem(closestItem, true, true);
    }

    private ItemRenderer GetClosestItem(float contentX)
    {
        // Inverts the ScrollToItem formula. With 5 items and a page of 620, max is 2480. A content
        // x of -620 becomes 620 + 1240 = 1860, and 1860 / 620 gives index 3. The result is clamped
        // to the valid index range.
        float max = (ItemRenderers.Count - 1) * _pageWidth;

        contentX *= -1;
        contentX += max / 2;

        int closestIndex = Mathf.Clamp(Mathf.RoundToInt(contentX / _pageWidth), 0, ItemRenderers.Count - 1);

        return ItemRenderers[closestIndex];
    }

    private void ScrollToItem(ItemRenderer itemRenderer, float duration, bool playButtonClickSound)
    {
        // With an odd count the middle item sits at x = 0. With 4 items and a page of 620, index 0
        // gives -(0 - 2) * 620 = 1240, and the even-count shift below makes it 930.
        float nextPageX = -(ItemRenderers.IndexOf(itemRenderer) - (int)(ItemRenderers.Count / 2f)) * _pageWidth;

        if (ItemRenderers.Count % 2 == 0)
        {
            nextPageX -= _pageWidth / 2;
        }

        // Clears the remaining drag inertia so the ScrollRect does not move the content against
        // the tween.
        _scrollRect.velocity = Vector2.zero;
        _scrollRect.content.DOLocalMoveX(nextPageX, duration).SetId(TweensId)
                   .OnComplete(() =>
                    {
                        if (playButtonClickSound)
                        {
                            // The click event is sent once the snap tween has finished moving.
                            GameEvents.DispatchEvent(new ButtonEvent("ButtonEvent.Click"));
                        }
                    });
    }
}
}

using UnityEngine;
using UnityEngine.UI;

namespace UI
{
/// <summary>
/// One row of a ScrollList; it draws its data, and a tap on its button selects it in its list.
/// </summary>
public abstract class ScrollListItemRenderer<ItemRendererData, ItemRenderer> : MonoBehaviour
    where ItemRendererData : ScrollListItemRendererData<ItemRenderer, ItemRendererData>
    where ItemRenderer : ScrollListItemRenderer<ItemRendererData, ItemRenderer>
{
    public ItemRendererData Data { get; private set; }

    /// <summary>
    /// Protected so subclasses can call base.Awake() and still hook up the button.
    /// </summary>
    protected void Awake()
    {
        GetComponentInChildren<Button>().onClick.AddListener(OnClicked);
    }

    public void SetData(ItemRendererData data)
    {
        Data = data;
        UpdateRenderer();
    }

    private void OnClicked()
    {
        Data.ScrollList.SelectItem((ItemRenderer) this, true, true);
    }

    protected abstract void UpdateRenderer();
}
}

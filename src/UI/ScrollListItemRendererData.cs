namespace UI
{
/// <summary>
/// What one row of a ScrollList shows; it knows its list, so a tap on the row can select it there.
/// </summary>
public abstract class ScrollListItemRendererData<ItemRenderer, ItemRendererData>
    where ItemRendererData : ScrollListItemRendererData<ItemRenderer, ItemRendererData>
    where ItemRenderer : ScrollListItemRenderer<ItemRendererData, ItemRenderer>
{
    public ScrollList<ItemRenderer, ItemRendererData> ScrollList { get; private set; }

    protected ScrollListItemRendererData(ScrollList<ItemRenderer, ItemRendererData> scrollList)
    {
        ScrollList = scrollList;
    }
}
}

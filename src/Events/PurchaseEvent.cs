namespace Events
{
    /// <summary>
    /// Sent by the store as "PurchaseEvent.Success" once a product is bought.
    /// </summary>
    public class PurchaseEvent : Event
    {
        public PurchaseEvent(string type, string productId) : base(type)
        {
            ProductId = productId;
        }

        public string ProductId { get; private set; }
    }
}

namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Shipment status of an invoice.
    /// </summary>
    public enum ShipmentStatus
    {
    }
}

namespace LanneDor.TLC.Common
{
    /// <summary>
    /// Whether a remittance-payment row is a remittance or a payment.
    /// </summary>
    public enum RemittancePaymentType
    {
        Remittance,
        Payment
    }
}

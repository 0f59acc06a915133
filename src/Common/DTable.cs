namespace LanneDor.TLC.Common
{
    /// <summary>
    /// The table whose row a RefGuid names; one member per entity that has a Guid.
    /// </summary>
    public enum DTable
    {
        Address,
        AuditLog,
        AuthUser,
        Bank,
        Borrowing,
        Brand,
        Cancellation,
        Client,
        Company,
        CompanyDivision,
        CompanyExposure,
        CompanyTurnover,
        Contact,
        EncryptionKey,
        FileData,
        ForexRate,
        ForexRateBlob,
        Forward,
        ForwardItem,
        Invoice,
        Log,
        MarketingUser,
        MasterCompany,
        MasterCompanyModule,
        MasterCompanySetting,
        Order,
        Product,
        Registration,
        RemittancePayment,
        Shipment,
        User,
        UserData,
        Utilisation,
        Vessel
    }
}

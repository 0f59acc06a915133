/*
 * Builds one export trade in a PostgreSQL database through TlcDbContext and reads it back in a
 * second context. The first context creates the schema if it is missing. It saves the master
 * company on its own so its key exists, then saves the rest of the graph in one SaveChanges. Only
 * the two generated keys cross to the second context, which loads the order and forward with
 * explicit Includes and prints them.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using LanneDor.TLC.Common;
using LanneDor.TLC.EntityModels;
using LanneDor.TLC.Example;

// The caller's part: create the schema, store a small trade set, read it back and print it.
DateTime now = DateTime.Now;
// These keys carry over from the writing context to the reading one, so the printed values come
// from the database rather than from tracked objects.
long orderId, forwardId;
using (var db = new TlcDbContext())
{
    // Creates the database and tables only when the database does not exist; on a later run the
    // rows are added again beside the old ones, and lookups by key still find this run's order and
    // forward.
    db.Database.EnsureCreated();

    // Both companies share one currency object, so it is inserted once and both rows point at it.
    var currency = new CurrencyEntity { CurrencyCode = "USD", CurrencySymbol = "$", CurrencyTitle = "US Dollar", IsActive = true };
    var master = new CompanyEntity { CompanyGuid = Guid.NewGuid(), CompanyName = "Example Master", IsMaster = true, Currency = currency, CreatedTimestamp = now };
    db.Companies.Add(master);
    db.SaveChanges(); // the group company names its master by id alone

    // master.CompanyId holds the generated key only after the save above.
    var group = new CompanyEntity { CompanyGuid = Guid.NewGuid(), CompanyName = "Example Group", MasterCompanyId = master.CompanyId, Currency = currency, CreatedTimestamp = now };
    var order = new OrderEntity
    {
        OrderGuid = Guid.NewGuid(), OrderReference = "ORD-1", OrderType = ContractType.Export, Company = group, MasterCompany = master,
        Currency = currency, OrderDate = now, SalesFC = 10000m, BenchmarkCost = 82.50m, CreatedTimestamp = now
    };
    var invoice = new InvoiceEntity
    {
        InvoiceGuid = Guid.NewGuid(), Order = order, ContractType = ContractType.Export, MasterCompany = master, InvoiceNumber = "INV-1",
        InvoiceDate = now, SalesFC = 10000m, BenchmarkCost = 82.50m, CreatedTimestamp = now
    };
    invoice.RemittancePayments.Add(new RemittancePaymentEntity
    {
        RemittancePaymentGuid = Guid.NewGuid(), ContractType = ContractType.Export, MasterCompany = master, RemittancePaymentDate = now,
        ReferenceType = TransactionType.Invoice, Order = order, RemittancePaymentType = RemittancePaymentType.Remittance,
        ExchangeRate = 83.40m, RemittancePaymentValue = 4000m, CreatedTimestamp = now
    });
    var bank = new BankEntity
    {
        BankGuid = Guid.NewGuid(), MasterCompany = master, Company = group, BankName = "Example Bank", BranchCode = "001", CreatedTimestamp = now,
        Address = new AddressEntity { AddressGuid = Guid.NewGuid(), AddressLine1 = "1 Harbour Road", City = "Mumbai", CreatedTimestamp = now }
    };
    var forward = new ForwardEntity
    {
        ForwardGuid = Guid.NewGuid(), MasterCompany = master, Company = group, ContractType = ContractType.Export, Order = order, Bank = bank,
        ContractNo = "FWD-1", DateofBooking = now, FromCurrency = currency, HedgeValue = 10000m, SpotRate = 83.10m,
        DeliveryStartDate = now, DeliveryEndDate = now.AddMonths(3), CreatedTimestamp = now
    };
    forward.ForwardItems.Add(new ForwardItemEntity
    {
        ForwardItemGuid = Guid.NewGuid(), ForwardItemNo = 1, Order = order, ReferenceId = "ORD-1", HedgeValue = 10000m, CreatedTimestamp = now
    });
    // The order, group company, bank and address are reached through navigations from these two
    // entities and are inserted too; the master and currency are already tracked and stay as they
    // are.
    db.AddRange(invoice, forward);
    db.SaveChanges();
    // The keys are read after SaveChanges, once the database has generated them.
    orderId = order.OrderId;
    forwardId = forward.ForwardId;
}

using (var db = new TlcDbContext())
{
    // Without each Include the navigation stays null in this fresh context, and the WriteLine
    // below would throw.
    var order = db.Orders.Include(o => o.Company).Include(o => o.MasterCompany)
        .Include(o => o.Invoices).ThenInclude(i => i.RemittancePayments).Single(o => o.OrderId == orderId);
    var forward = db.Forwards.Include(f => f.Bank).Include(f => f.ForwardItems).Single(f => f.ForwardId == forwardId);

    Console.WriteLine($"Order {order.OrderReference} ({order.OrderType}) of {order.Company.CompanyName} under {order.MasterCompany.CompanyName}, "
        + $"{order.SalesFC} on {order.OrderDate:yyyy-MM-dd HH:mm:ss}");
    foreach (var invoice in order.Invoices)
    {
        Console.WriteLine($"  Invoice {invoice.InvoiceNumber}: {invoice.SalesFC}");
        foreach (var remittance in invoice.RemittancePayments)
            Console.WriteLine($"    {remittance.RemittancePaymentType} of {remittance.RemittancePaymentValue} at {remittance.ExchangeRate}");
    }
    Console.WriteLine($"Forward {forward.ContractNo} with {forward.Bank.BankName}: {forward.HedgeValue} at {forward.SpotRate}");
    foreach (var item in forward.ForwardItems)
        Console.WriteLine($"  Item {item.ForwardItemNo} for {item.ReferenceId}: {item.HedgeValue}");
}

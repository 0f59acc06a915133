/*
 * Saves a linked trade graph and checks every list and self-link from a second context. The graph
 * has an order with a shipment and invoice, and a forward with a bank, item, cancellation and
 * utilisation. It also has a borrowing with a child and two payments, one of which links to the
 * other. Only the leaf entities are passed to AddRange; the rest are reached through navigations.
 * The expected counts follow from which payment and borrowing set which references.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using LanneDor.TLC.Common;
using Xunit;

namespace LanneDor.TLC.EntityModels.Tests
{
    /// <summary>
    /// An order with its shipment and invoice, a forward with what hangs off it, and
    /// payments linked to each of them and to one another.
    /// </summary>
    public class TradeFlowTests
    {
        [Fact]
        public void TradeListsAndSelfLinksReadBack()
        {
            using (var db = TestDb.Fresh("trade"))
            {
                var (master, group) = TestDb.AddCompanies(db);
                var order = new OrderEntity
                {
                    OrderGuid = Guid.NewGuid(), Company = group, MasterCompany = master, Currency = group.Currency, OrderDate = TestDb.Now, SalesFC = 1000m
                };
                var shipment = new ShipmentEntity { ShipmentGuid = Guid.NewGuid(), ShipmentNo = 1, Order = order, ReferenceId = "SHP-1", SalesValue = 1000m };
                var invoice = new InvoiceEntity
                {
                    InvoiceGuid = Guid.NewGuid(), Order = order, Shipment = shipment, MasterCompany = master, InvoiceNumber = "INV-1", SalesFC = 1000m
                };
                var forward = new ForwardEntity
                {
                    ForwardGuid = Guid.NewGuid(), MasterCompany = master, Company = group, Order = order, HedgeValue = 1000m,
                    Bank = new BankEntity
                    {
                        BankGuid = Guid.NewGuid(), MasterCompany = master, BankName = "Bank", BranchCode = "001",
                        Address = new AddressEntity { AddressGuid = Guid.NewGuid(), AddressLine1 = "1 Harbour Road" }
                    }
                };
                // The item's hedge value of 600 is what the linked payment reaches at the end
                // through its link.
                var item = new ForwardItemEntity { ForwardItemGuid = Guid.NewGuid(), ForwardItemNo = 1, Forward = forward, Order = order, ReferenceId = "ORD-1", HedgeValue = 600m };
                // Only the parent borrowing names the forward; the child reaches it only through
                // ParentBorrowing.
                var parent = new BorrowingEntity
                {
                    BorrowingGuid = Guid.NewGuid(), MasterCompany = master, Company = group, Forward = forward, FCYCurrency = group.Currency, FCYValue = 300m
                };
                var child = new BorrowingEntity
                {
                    BorrowingGuid = Guid.NewGuid(), MasterCompany = master, Company = group, ParentBorrowing = parent, FCYCurrency = group.Currency, FCYValue = 100m
                };
                // This payment points at the order, invoice, forward, item and parent borrowing,
                // so it shows up in each of their payment lists.
                var payment = new RemittancePaymentEntity
                {
                    RemittancePaymentGuid = Guid.NewGuid(), MasterCompany = master, ReferenceType = TransactionType.Invoice,
                    RemittancePaymentType = RemittancePaymentType.Payment, Order = order, Invoice = invoice, Forward = forward,
                    ForwardItem = item, Borrowing = parent, RemittancePaymentValue = 200m
                };
                // The linked payment sets Order and LinkRemittancePayment only, so it appears in
                // the order's list and no other.
                var linked = new RemittancePaymentEntity
                {
                    RemittancePaymentGuid = Guid.NewGuid(), MasterCompany = master, RemittancePaymentType = RemittancePaymentType.Remittance,
                    Order = order, LinkRemittancePayment = payment, RemittancePaymentValue = 50m
                };
                // Passing the child, both payments and the two forward rows also inserts the
                // order, shipment, invoice, forward, bank, address, item and parent borrowing
                // reached from them.
                db.AddRange(child, payment, linked,
                    new CancellationEntity { CancellationGuid = Guid.NewGuid(), MasterCompany = master, Forward = forward, FCCancelledAmount = 100m },
                    new UtilisationEntity { UtilisationGuid = Guid.NewGuid(), MasterCompany = master, Forward = forward, FCUtilisedAmount = 400m });
                db.SaveChanges();
            }

            using (var db = TestDb.Open("trade"))
            {
                var order = db.Orders.Include(o => o.Shipments).ThenInclude(s => s.Invoices)
                    .Include(o => o.Invoices).ThenInclude(i => i.RemittancePayments).Include(o => o.RemittancePayments).Single();
                Assert.Equal("INV-1", Assert.Single(Assert.Single(order.Shipments).Invoices).InvoiceNumber);
                Assert.Equal(200m, Assert.Single(Assert.Single(order.Invoices).RemittancePayments).RemittancePaymentValue);
                // Two, because both the 200 payment and the 50 linked one set Order.
                Assert.Equal(2, order.RemittancePayments.Count);

                var forward = db.Forwards.Include(f => f.ForwardItems).Include(f => f.RemittancePayments)
                    .Include(f => f.Cancellations).Include(f => f.Borrowings).ThenInclude(b => b.RemittancePayments).Single();
                Assert.Equal(600m, Assert.Single(forward.ForwardItems).HedgeValue);
                Assert.Equal(200m, Assert.Single(forward.RemittancePayments).RemittancePaymentValue);
                Assert.Equal(100m, Assert.Single(forward.Cancellations).FCCancelledAmount);
                // One borrowing, because only the parent has a Forward; its single payment is the
                // 200 one.
                Assert.Equal(200m, Assert.Single(Assert.Single(forward.Borrowings).RemittancePayments).RemittancePaymentValue);
                // Utilisations are queried by key, since the forward is not loaded with them here.
                Assert.Equal(400m, db.Utilisations.Single(u => u.ForwardId == forward.ForwardId).FCUtilisedAmount);

                // Only the child has a parent, so the non-null filter picks it out.
                var child = db.Borrowings.Include(b => b.ParentBorrowing).Single(b => b.ParentBorrowingId != null);
                Assert.Equal(300m, child.ParentBorrowing.FCYValue);
                // Follows the link and then the linked payment's item, reaching the 600 hedge
                // value two hops away.
                var linked = db.RemittancePayments.Include(r => r.LinkRemittancePayment).ThenInclude(r => r.ForwardItem)
                    .Single(r => r.LinkRemittancePaymentId != null);
                Assert.Equal(RemittancePaymentType.Payment, linked.LinkRemittancePayment.RemittancePaymentType);
                Assert.Equal(600m, linked.LinkRemittancePayment.ForwardItem.HedgeValue);
            }
        }
    }
}

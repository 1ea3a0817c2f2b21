/*
 * Describes a split payment on an order. It carries a SplitType, optional row ids or an amount,
 * per-method payment amounts, credits, cash change, a ticket number and the creator.
 */
using ServiceStack;
using System;
using Common.Enum;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class SplitPaymentRequest : IReturn<SplitPaymentResponse>
{
    public long OrderId { get; set; }
    public SplitType SplitType { get; set; }
    public long[] RowIds { get; set; }
    public double? Amount { get; set; }
    public double? PaymentCash { get; set; }
    public double? PaymentPos { get; set; }
    public double? PaymentTicket { get; set; }
    public double? PaymentCoupon { get; set; }
    public double? PaymentFidelity { get; set; }
    public double? PaymentBankCheck { get; set; }
    public double? Credits { get; set; }
    public double? CashChange { get; set; }
    public string TicketNo { get; set; }
    public string CreatedBy { get; set; }

    /// <summary>
    /// Only the order and split type are set here. RowIds starts empty, and every nullable amount,
    /// along with TicketNo and CreatedBy, stays null until the caller assigns it.
    /// </summary>
    public SplitPaymentRequest(long orderId, SplitType splitType)
    {
        OrderId = orderId;
        SplitType = splitType;
        RowIds = Array.Empty<long>();
    }
}

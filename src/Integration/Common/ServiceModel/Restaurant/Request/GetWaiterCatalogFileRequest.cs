/*
 * Asks for the waiter catalog file. IReturn<byte[]> makes the reply raw bytes.
 */
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class GetWaiterCatalogFileRequest : IReturn<byte[]>
{
}

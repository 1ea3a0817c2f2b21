/*
 * Client-side wrappers that send each operation as one request object through the EncryptedClient
 * of the _service field, covering documents and their lines, statistics, sell cash tickets,
 * events, gift cards, groups and the imported buffer. Each method builds the matching request from
 * its arguments, posts it, and returns either the whole response or one member of it, such as
 * Count, Result or a model array. Most wrap the post in try/catch, log the exception through
 * Common.Helper.Logger.Error and return a fallback (null, 0, false, an empty array or a response
 * built from the exception) instead of throwing. LoadDocLine, CreateItemListFromDoc,
 * LoadDocToImport and GetCustDocLineFromTicket have no catch, so their exceptions reach the
 * caller. The count methods take the same filter type as their list counterparts, for example
 * GetDocumentsCount and GetDocuments both take a DocumentsFilter.
 */
using Common.Enum;
using Common.Model;
using Common.Model.Filter;
using Common.Model.Imports;
using Common.Service.ServiceModel.Balances;
using Common.Service.ServiceModel.Documents;
using Common.Service.ServiceModel.Documents.Request;
using Common.Service.ServiceModel.Documents.Response;
using Common.Service.ServiceModel.Events;
using Common.Service.ServiceModel.GiftCard;
using Common.Service.ServiceModel.Groups;
using System;

namespace Client.Services
{
    public partial class Service
    {
        /// <summary>
        /// Posts a GetDocumentMainDocumentOfRequest for id and unwraps the DocumentsModel only when
        /// the response's Result flag is true; withLine is forwarded unchanged. A false Result and
        /// a thrown exception both yield null, so a null return does not tell the caller which of
        /// the two happened.
        /// </summary>
        public DocumentsModel GetDocumentMainDocumentOf(long id, bool withLine)
        {
            try
            {
                var response = _service.EncryptedClient.Post(new GetDocumentMainDocumentOfRequest(id, withLine));

                // Result gates the payload: a response with Result false yields null here even if
                // its DocumentsModel member is set.
                if (response.Result)
                    return response.DocumentsModel;
                return null;
            }
            catch (Exception ex)
            {
                // Any exception from the post or from reading the response members is caught here,
                // logged and turned into null rather than rethrown.
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Returns a document
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="withLine"></param>
        /// <returns></returns>
        public GetDocumentResponse GetDocument(long documentId, bool withLine)
        {
            try
            {
                // The whole response is handed back, so the caller checks its members itself; the
                // catch below supplies null as the failure value.
                return _service.EncryptedClient.Post(new GetDocumentRequest(documentId, withLine));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns documents
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public GetDocumentsResponse GetDocuments(DocumentsFilter filter)
        {
            try
            {
                // The filter is forwarded as given; the client applies no paging or validation of
                // its own.
                return _service.EncryptedClient.Post(new GetDocumentsRequest(filter));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns count of documents
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int GetDocumentsCount(DocumentsFilter filter)
        {
            try
            {
                // Count is read straight off the response; the failure path returns 0, which looks
                // the same as a filter that matches nothing, e.g. a thrown exception and an empty
                // match both give 0.
                return _service.EncryptedClient.Post(new GetDocumentsCountRequest(filter)).Count;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// Adds or updates a document
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public AddOrUpdateDocumentsResponse AddOrUpdateDocument(DocumentsModel model)
        {
            try
            {
                // The client only forwards the model; choosing between add and update is not
                // decided here, and null comes back after a logged failure.
                return _service.EncryptedClient.Post(new AddOrUpdateDocumentsRequest(model));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Sends doc
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ConfirmedDocumentResponse ConfirmDoc(DocumentsModel model)
        {
            try
            {
                // Takes the same DocumentsModel type as AddOrUpdateDocument; the two differ only
                // in the request type the model is wrapped in.
                return _service.EncryptedClient.Post(new ConfirmedDocumentRequest(model));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        ///  Deletes a document by id
        /// </summary>
        /// <param name="documntIds"></param>
        /// <returns></returns>
        public DeleteDocumentsResponse DeleteDocuments(long[] documntIds)
        {
            try
            {
                // The id array is passed as given; no check for null, empty or duplicate ids is
                // made before posting.
                return _service.EncryptedClient.Post(new DeleteDocumentsRequest(documntIds));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        ///  reverts a document by id
        /// </summary>
        /// <param name="documntIds"></param>
        /// <returns></returns>
        public RevertDocumentsResponse RevertDocuments(long[] documntIds)
        {
            try
            {
                // The user is read from the GlobalProperty singleton at call time and sent with
                // the ids, so the request carries whatever User it holds at that moment rather
                // than one passed by the caller; DeleteDocuments sends no user.
                return _service.EncryptedClient.Post(new RevertDocumentsRequest(documntIds, Common.GlobalProperties.GlobalProperty.Instance().User));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns count of document lines
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public int GetDocumentLinesCount(DocumentLinesFilter filter)
        {
            try
            {
                // Same fallback as GetDocumentsCount: a logged exception returns 0,
                // indistinguishable from an empty match.
                return _service.EncryptedClient.Post(new GetDocumentLinesCountRequest(filter)).Count;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns documents lines
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public GetDocumentLinesResponse GetDocumentLines(DocumentLinesFilter filter)
        {
            try
            {
                // Null on failure, so callers reading members of the result must check for null
                // first.
                return _service.EncryptedClient.Post(new GetDocumentLinesRequest(filter));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Simula documento
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="suppId"></param>
        /// <param name="documentNo"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public LoadDocLineResponse LoadDocLine(long docId, long suppId, string documentNo, DateTime? date)
        {
            // No try/catch here: any exception from the post propagates to the caller unlogged,
            // unlike the document queries above. The nullable date is forwarded as is, so null is
            // sent when no date is given.
            return _service.EncryptedClient.Post(new LoadDocLineRequest(docId, suppId, documentNo, date));
        }

        /// <summary>
        /// Returns name for item list
        /// </summary>
        /// <param name="itemToList"></param>
        /// <param name="user"></param>
        /// <param name="documentCode"></param>
        /// <returns></returns>
        public CreateItemListFromDocResponse CreateItemListFromDoc(long[] itemToList, string user, string documentCode)
        {
            // Also unguarded; the item ids, user and documentCode go into the request unchanged
            // and any exception reaches the caller.
            return _service.EncryptedClient.Post(new CreateItemListFromDocRequest(itemToList, user, documentCode));
        }
        /// <summary>
        /// Returns doc to import
        /// </summary>
        /// <returns></returns>
        public LoadDocToImportResponse LoadDocToImport()
        {
            // Takes no arguments and has no catch, so failures surface as exceptions rather than
            // as a null return.
            return _service.EncryptedClient.Post(new LoadDocToImportRequest());
        }
        /// <summary>
        /// Returns GetCustDocLineFromTicketResponse
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="cashCode"></param>
        /// <param name="ticketNo"></param>
        /// <param name="user"></param>
        /// <param name="notaCredito"></param>
        /// <returns></returns>
        public GetCustDocLineFromTicketResponse GetCustDocLineFromTicket(DateTime dateTime, int cashCode, string ticketNo, string user, bool notaCredito)
        {
            // Unguarded like LoadDocLine; dateTime, cashCode, ticketNo, user and notaCredito are
            // forwarded in that order to the request constructor.
            return _service.EncryptedClient.Post(new GetCustDocLineFromTicketRequest(dateTime, cashCode, ticketNo, user, notaCredito));
        }

        /// <summary>
        /// Returns response
        /// </summary>
        /// <param name="docId"></param>
        /// <returns></returns>
        public Common.Model.Internal.BooleanResponse CanDeleteDocument(long docId)
        {
            try
            {
                // Only the BoolRes member of the response is returned; an exception thrown while
                // reading it is caught like one from the post.
                return _service.EncryptedClient.Post(new CanDeleteDocumentRequest(docId)).BoolRes;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // Instead of null, the failure path returns a new BooleanResponse built from the
                // caught exception, so on this path the caller receives an object rather than
                // null.
                return new Common.Model.Internal.BooleanResponse(ex);
            }
        }

        /// <summary>
        /// Returns tickets list from cash and date
        /// </summary>
        /// <param name="date"></param>
        /// <param name="cashId"></param>
        /// <param name="customerID"></param>
        /// <returns></returns>
        public string[] GetTicketsFromCashDatetime(DateTime date, long cashId, long? customerID)
        {
            try
            {
                // Only Tickets is returned; customerID may be null and is forwarded without
                // change.
                return _service.EncryptedClient.Post(new GetTicketsFromCashDatetimeRequest(date, cashId, customerID)).Tickets;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // An empty array rather than null is the failure value, so a loop over the result
                // on this path runs zero times instead of throwing.
                return new string[0];
            }
        }

        /// <summary>
        /// Returns statistics
        /// </summary>
        /// <param name="statisticType"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="statisticsFilter"></param>
        /// <returns></returns>
        public GetStatisticsResponse GetStatistics(StatisticType statisticType, DateTime? fromDate, DateTime? toDate, StatisticsFilter statisticsFilter)
        {
            try
            {
                // fromDate and toDate are nullable and passed through unchanged; no range check
                // happens here, e.g. a fromDate later than toDate is still sent.
                return _service.EncryptedClient.Post(new GetStatisticsRequest(statisticType, fromDate, toDate, statisticsFilter));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Searchs inventory items differences
        /// </summary>
        /// <returns></returns>
        public GetInventaryItemsResponse GetInventaryItems()
        {
            try
            {
                // The request takes no arguments; the response or, after a logged failure, null is
                // returned.
                return _service.EncryptedClient.Post(new GetInventaryItemsRequest());
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Posts a request the caller has already built, naming GetDocumentXmlResponse explicitly
        /// as the generic type argument of Post, and returns the response or null after logging.
        /// Inside the body the name GetDocumentXmlRequest refers to the parameter, not the type.
        /// </summary>
        public GetDocumentXmlResponse GetDocumentXml(GetDocumentXmlRequest GetDocumentXmlRequest)
        {
            try
            {
                return _service.EncryptedClient.Post<GetDocumentXmlResponse>(GetDocumentXmlRequest);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Passes the caller's CheckCostsDocumentRequest to the post untouched, so filling it in is
        /// the caller's job; null is returned after a logged exception.
        /// </summary>
        public CheckCostsDocumentResponse GetCheckCostsDocument(CheckCostsDocumentRequest request)
        {
            try
            {
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Posts a GetSummarySuppInvoiceRequest for the filter and returns the response, or null
        /// after logging. The next four methods share this shape and the DocumentsFilter parameter,
        /// differing only in their request and response types.
        /// </summary>
        public GetSummarySuppInvoiceResponse GetSummarySuppInvoice(DocumentsFilter documentsFilter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetSummarySuppInvoiceRequest(documentsFilter));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Same pattern for the supplier packing slip summary; the filter is forwarded unchanged
        /// and null marks a failure.
        /// </summary>
        public GetSummarySuppPackingSlipResponse GetSummarySuppPackingSlip(DocumentsFilter documentsFilter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetSummarySuppPackingSlipRequest(documentsFilter));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Same pattern for the customer invoice summary request, with null returned after a logged
        /// exception.
        /// </summary>
        public GetSummaryCustInvoiceResponse GetSummaryCustInvoice(DocumentsFilter documentsFilter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetSummaryCustInvoiceRequest(documentsFilter));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Same pattern for the customer packing slip summary request; null after a logged
        /// exception.
        /// </summary>
        public GetSummaryCustPackingSlipResponse GetSummaryCustPackingSlip(DocumentsFilter documentsFilter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetSummaryCustPackingSlipRequest(documentsFilter));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Same pattern for the sell cash barrier summary request; null after a logged exception.
        /// </summary>
        public GetSummarySellCashBarrierResponse GetSummarySellCashBarrier(DocumentsFilter documentsFilter)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetSummarySellCashBarrierRequest(documentsFilter));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Posts a GetSellCashTicketRequest for the ticket id and returns the whole response, or
        /// null after a logged exception.
        /// </summary>
        public GetSellCashTicketResponse GetSellCashTicket(long ticketId)
        {
            try
            {
                return _service.EncryptedClient.Post(new GetSellCashTicketRequest(ticketId));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Resends sell cash tickets again
        /// </summary>
        /// <param name="documentId"></param>
        /// <returns></returns>
        public ReSendSellToCediResponse ReSendSellToCedi(long documentId)
        {
            try
            {
                // Only the document id is sent; which tickets are resent is not chosen on the
                // client.
                return _service.EncryptedClient.Post(new ReSendSellToCediRequest(documentId));
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                // The failure path returns a new response built from the exception and 0 rather
                // than null, so callers get an object to inspect on both paths of this method's
                // catch.
                return new ReSendSellToCediResponse(ex, 0);
            }
        }

        /// <summary>
        /// Returns Events
        /// </summary>
        /// <param name="filter"></param>
        public GetEventsResponse GetEvents(EventsFilter filter)
        {
            try
            {
                // Building the request into a local before posting behaves the same as the inline
                // form used in the document methods.
                GetEventsRequest request = new GetEventsRequest(filter);
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Deletes events
        /// </summary>
        /// <param name="iDs"></param>
        public DeleteEventsResponse DeleteEvents(long[] iDs)
        {
            try
            {
                // The ids go into the request unchanged, with no check for null or duplicates;
                // null is returned after a logged failure.
                DeleteEventsRequest request = new DeleteEventsRequest(iDs);
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Adds or Updates EventModel
        /// </summary>
        /// <param name="eventModel"></param>
        public AddOrUpdateEventResponse AddOrUpdateEvent(EventModel eventModel)
        {
            try
            {
                // The event model is forwarded as given; the response, or null after logging, is
                // returned.
                AddOrUpdateEventRequest request = new AddOrUpdateEventRequest(eventModel);
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns Gift Cards
        /// </summary>
        /// <param name="filter"></param>
        public GetGiftCardsResponse GetGiftCards(GiftCardsFilter filter)
        {
            try
            {
                // The gift card filter is forwarded unchanged and the whole response is returned,
                // or null after logging.
                GetGiftCardsRequest request = new GetGiftCardsRequest(filter);
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Returns Gift Card
        /// </summary>
        /// <param name="id"></param>
        public GetGiftCardResponse GetGiftCard(long id)
        {
            try
            {
                // Looks up a single gift card by id; the full response is returned rather than an
                // unwrapped model.
                GetGiftCardRequest request = new GetGiftCardRequest(id);
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Returns gift Cards Count
        /// </summary>
        /// <param name="filter"></param>
        public GetGiftCardsCountResponse GetGiftCardsCount(GiftCardsFilter filter)
        {
            try
            {
                // Unlike GetDocumentsCount, this returns the whole count response, so the failure
                // value is null rather than 0 and callers must check for null before reading the
                // count.
                GetGiftCardsCountRequest request = new GetGiftCardsCountRequest(filter);
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Adds or Updates GiftCards
        /// </summary>
        /// <param name="GiftCardsModel"></param>
        public AddOrUpdateGiftCardResponse AddOrUpdateGiftCard(GiftCardsModel GiftCardsModel)
        {
            try
            {
                // The second constructor argument is fixed to false here, so callers of this
                // method cannot set it; any other value needs a directly built request.
                AddOrUpdateGiftCardRequest request = new AddOrUpdateGiftCardRequest(GiftCardsModel, false);
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Deletes GiftCards
        /// </summary>
        /// <param name="GiftCardsModel"></param>
        public DeleteGiftCardsResponse DeleteGiftCards(GiftCardsModel[] GiftCardsModel)
        {
            try
            {
                // Deletion is requested with the full model array rather than ids, unlike
                // DeleteEvents and DeleteGroups, which send long ids.
                DeleteGiftCardsRequest request = new DeleteGiftCardsRequest(GiftCardsModel);
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Posts a GetGroupRequest and returns only its GroupModel, forwarding withLine; any
        /// exception, including one thrown while reading GroupModel, is logged and gives null.
        /// </summary>
        public GroupsModel GetGroup(long id, bool withLine)
        {
            try
            {
                // The fully qualified type name names the same class the using directive already
                // brings in; it does not change which request is built.
                Common.Service.ServiceModel.Groups.GetGroupRequest request = new GetGroupRequest(id, withLine);
                return _service.EncryptedClient.Post(request).GroupModel;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Returns Groups
        /// </summary>
        /// <param name="filter"></param>
        public GroupsModel[] GetGroups(GroupsFilter filter)
        {
            try
            {
                Common.Service.ServiceModel.Groups.GetGroupsRequest request = new GetGroupsRequest(filter);
                // GroupsModels is unwrapped; the failure value is null, not an empty array as in
                // GetTicketsFromCashDatetime.
                return _service.EncryptedClient.Post(request).GroupsModels;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the Count of a GetGroupsCountRequest posted with the filter, or 0 after a logged
        /// exception, so 0 also covers failures.
        /// </summary>
        public int GetGroupsCount(GroupsFilter filter)
        {
            try
            {
                GetGroupsCountRequest request = new GetGroupsCountRequest(filter);
                var response = _service.EncryptedClient.Post(request);
                return response.Count;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// Adds or Updates groups
        /// </summary>
        /// <param name="groupsModel"></param>
        public AddOrUpdateGroupsResponse AddOrUpdateGroup(GroupsModel groupsModel)
        {
            try
            {
                AddOrUpdateGroupsRequest request = new AddOrUpdateGroupsRequest(groupsModel);
                // The groups model is forwarded unchanged; the response, or null after logging, is
                // returned.
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Deletes groups
        /// </summary>
        /// <param name="groupsIDs"></param>
        public DeleteGroupsResponse DeleteGroups(long[] groupsIDs)
        {
            try
            {
                // The group ids are sent as given; null is returned after a logged exception.
                DeleteGroupsRequest request = new DeleteGroupsRequest(groupsIDs);
                return _service.EncryptedClient.Post(request);
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns ImportsBuffer
        /// </summary>
        /// <returns></returns>
        public ImportModel[] GetImportedBuffers(ImportModelFilter filter)
        {
            try
            {
                GetImportedBufferRequest request = new GetImportedBufferRequest(filter);
                // Only ImportModels is returned; a failure yields null rather than an empty array.
                return _service.EncryptedClient.Post(request).ImportModels;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the Count for the same ImportModelFilter type that GetImportedBuffers takes, or
        /// 0 after a logged exception.
        /// </summary>
        public int GetImportedBuffersCount(ImportModelFilter filter)
        {
            try
            {
                GetImportedBufferCountRequest request = new GetImportedBufferCountRequest(filter);
                var response = _service.EncryptedClient.Post(request);
                return response.Count;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// Delete ImportsBuffer
        /// </summary>
        /// <param name="importsBufferToDelete"></param>
        /// <returns></returns>
        public bool DeleteImportedBuffers(long[] importsBufferToDelete)
        {
            try
            {
                DeleteImportedBufferRequest request = new DeleteImportedBufferRequest(importsBufferToDelete);
                // Returns the response's Result flag; false covers both a service reply of false
                // and a thrown exception.
                return _service.EncryptedClient.Post(request).Result;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Posts a DeleteImportedBufferFromFilterRequest that selects entries by filter instead of
        /// by id, returning the response's Result or false after a logged exception.
        /// </summary>
        public bool DeleteImportedBuffersFromFilter(ImportModelFilter importModelFilter)
        {
            try
            {
                DeleteImportedBufferFromFilterRequest request = new DeleteImportedBufferFromFilterRequest(importModelFilter);
                return _service.EncryptedClient.Post(request).Result;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Update ImportsBuffer
        /// </summary>
        /// <param name="importModels"></param>
        /// <returns></returns>
        public bool UpdateImportedBuffers(ImportModel[] importModels)
        {
            try
            {
                UpdateImportedBufferRequest request = new UpdateImportedBufferRequest(importModels);
                // The whole array goes in one request and one bool comes back, so a false return
                // does not say which model, if any, was not updated.
                return _service.EncryptedClient.Post(request).Result;
            }
            catch (Exception ex)
            {
                Common.Helper.Logger.Error(ex);
                return false;
            }
        }
    }
}

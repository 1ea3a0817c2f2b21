/*
 * Reads item and item reference views from the server. The two single-item lookups try their keys
 * one after another and stop at the first request that yields a model. The list, count and meat
 * control methods each post one filtered request. Every method posts through the encrypted client
 * and turns an exception into a logged error plus null or 0.
 */
using Common.Model.View;
using Common.Service.ServiceModel.Vat;
using System;
using Common.Helper;
using Common.Model.Filter;
using Common.Service.ServiceModel.Views.ViewMeatControl;

namespace Client.Services
{
    public partial class Service
    {
        /// <summary>
        /// Looks up one item reference for a supplier and optional warehouse, trying reference,
        /// then barcode, then codeInt, then description. Each key is used only if it is non-empty
        /// and only while nothing has been found yet. Each request carries just that one key, with
        /// the others null. Returns null when all keys are empty or no request matches.
        /// </summary>
        public ViewItemReferenceModel GetViewItemReference(long suppId, long? warehouseID, string reference, string codeInt, string barcode, string description)
        {
            try
            {
                ViewItemReferenceModel reponseItemReferenceModel = null;

                if (!string.IsNullOrEmpty(reference))
                {
                    // The null-conditional read makes a null response count as not found, so the
                    // next key is tried.
                    reponseItemReferenceModel = _service.EncryptedClient.Post(new GetViewItemReferenceRequest(suppId, warehouseID, reference, null, null, null))?.ViewItemReferenceModel;
                }

                if (reponseItemReferenceModel == null && !string.IsNullOrEmpty(barcode))
                {
                    // A barcode that starts with 2 and has at least 7 characters is cut to its
                    // first 7: 2123456789012 is sent as 2123456. Shorter barcodes, or ones with
                    // another first character, go unchanged.
                    barcode = barcode.StartsWith("2") && barcode.Length >= 7 ? barcode.Substring(0, 7) : barcode;
                    reponseItemReferenceModel = _service.EncryptedClient.Post(new GetViewItemReferenceRequest(suppId, warehouseID, null, null, barcode, null))?.ViewItemReferenceModel;
                }

                if (reponseItemReferenceModel == null && !string.IsNullOrEmpty(codeInt))
                {
                    reponseItemReferenceModel = _service.EncryptedClient.Post(new GetViewItemReferenceRequest(suppId, warehouseID, null, codeInt, null, null))?.ViewItemReferenceModel;
                }

                if (reponseItemReferenceModel == null && !string.IsNullOrEmpty(description))
                {
                    reponseItemReferenceModel = _service.EncryptedClient.Post(new GetViewItemReferenceRequest(suppId, warehouseID, null, null, null, description))?.ViewItemReferenceModel;
                }

                return reponseItemReferenceModel;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Sends one request with the whole filter and returns the response's
        /// ViewItemReferenceModels array.
        /// </summary>
        public ViewItemReferenceModel[] GetViewItemReferences(ViewItemReferenceFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetViewItemReferencesRequest(filter));

                return serviceResponse.ViewItemReferenceModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
        public int GetViewItemReferencesCount(ViewItemReferenceFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetViewItemReferencesCountRequest(filter));

                return serviceResponse.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// Looks up one item by id, then barcode, then codeInt, stopping at the first hit;
        /// priceGroupId is sent with every request. The empty-string defaults mean that a call
        /// giving only an id skips the later steps when the id lookup finds nothing.
        /// </summary>
        public ViewItemModel GetViewItem(long? itemId, string codeInt = "", string barcode = "", long? priceGroupId = null)
        {
            try
            {
                ViewItemModel responseViewItemModel = null;

                if (itemId.HasValue)
                {
                    responseViewItemModel = _service.EncryptedClient.Post(new GetViewItemRequest(itemId, null, null, priceGroupId))?.ViewItemModel;
                }

                if (responseViewItemModel == null && !string.IsNullOrEmpty(barcode))
                {
                    // Applies the same barcode trimming as GetViewItemReference before the barcode
                    // request.
                    barcode = barcode.StartsWith("2") && barcode.Length >= 7 ? barcode.Substring(0, 7) : barcode;
                    responseViewItemModel = _service.EncryptedClient.Post(new GetViewItemRequest(null, null, barcode, priceGroupId))?.ViewItemModel;
                }

                if (responseViewItemModel == null && !string.IsNullOrEmpty(codeInt))
                {
                    responseViewItemModel = _service.EncryptedClient.Post(new GetViewItemRequest(null, codeInt, null, priceGroupId))?.ViewItemModel;
                }

                return responseViewItemModel;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
        public ViewItemModel[] GetViewItems(ViewItemFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetViewItemsRequest(filter));

                return serviceResponse.ViewItemModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
        /// <summary>
        /// Takes the same ViewItemFilter as GetViewItems and returns 0 after a logged exception as
        /// well as when nothing matches.
        /// </summary>
        public int GetViewItemsCount(ViewItemFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetViewItemsCountRequest(filter));

                return serviceResponse.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns the response's ViewMeatControlModels, or null after a logged exception.
        /// </summary>
        public ViewMeatControlModel[] GetViewMeatControls(ViewMeatControlFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetViewMeatControlsRequest(filter));

                return serviceResponse.ViewMeatControlModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }
        public int GetViewMeatControlsCount(ViewMeatControlFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetViewMeatControlsCountRequest(filter));

                return serviceResponse.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }
    }
}

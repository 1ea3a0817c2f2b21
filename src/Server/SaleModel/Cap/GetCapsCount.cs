/*
 * Counts CapTableModel rows matching a CapTableFilter; the request carries only the filter, and
 * the response carries an int count or an exception and code.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Cap
{
    [System.Serializable]
    public class GetCapsCountRequest : ServiceStack.IReturn<GetCapsCountResponse>
    {
        public GetCapsCountRequest(Model.Filter.CapTableFilter filter)
        {
            Filter = filter;
        }

        /// <summary>
        /// Filtre de la requête.
        /// </summary>
        public Model.Filter.CapTableFilter Filter { get; set; }
    }

    [System.Serializable]
    public class GetCapsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives flag false and Count 0; a count of 0 gives flag true and Count 0, so
        /// callers must check the flag to tell the two apart.
        /// </summary>
        public GetCapsCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetCapsCountResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}

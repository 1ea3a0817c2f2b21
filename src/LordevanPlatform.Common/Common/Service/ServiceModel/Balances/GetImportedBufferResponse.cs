/*
 * Reply holding ImportModel records. ResponseModel gets true for any non-null array, an empty one
 * included, and the exception constructor leaves ImportModels null.
 */
using Common.Model.Imports;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetImportedBufferResponse : ResponseModel
    {
        public ImportModel[] ImportModels { get; set; }
        public GetImportedBufferResponse(ImportModel[] importModels) : base(importModels != null)
        {
            ImportModels = importModels;
        }

        public GetImportedBufferResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}

/*
 * ServiceStack request carrying an array of ImportModel, stored as given, whose declared reply is
 * UpdateImportedBufferResponse.
 */
using Common.Model.Imports;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class UpdateImportedBufferRequest : IReturn<UpdateImportedBufferResponse>
    {
        public ImportModel[] ImportModels { get; set; }
        public UpdateImportedBufferRequest(ImportModel[] importModels)
        {
            ImportModels = importModels;
        }
    }
}

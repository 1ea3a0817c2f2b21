/*
 * Carries the statistics models. The base receives true only when the array is non-null, so an
 * empty array is still success.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetStatisticsResponse : Service.ServiceHelper.ResponseModel
{
    public Model.Statistics.StatisticsModel[] Models { get; set; }

    public GetStatisticsResponse(Model.Statistics.StatisticsModel[] models) : base(models != null)
    {
        Models = models;
    }

    public GetStatisticsResponse(Exception ex, int code) : base(ex, code)
    {
    }
}

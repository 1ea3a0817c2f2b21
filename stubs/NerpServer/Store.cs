// Stand-in for the NERP server: the in-memory store per model type, answering requests by their name.
// - AddOrUpdate*: stores the model(s) of the request (a new ID when it has none) and answers them.
// - Get*Count*: counts the stored models of the filter's type.  Get* whose response takes models: the stored
//   models, paged by the filter's CurrentPage and ItemsPerPage, or the one whose ID the request names (Result
//   false when the request's own ID property names none that is stored).
// - Delete*: removes the models, or the IDs, the request names (Result false when none is removed).
//   A count or delete whose name gives no model type takes the one of its list request (GetX…).
// - TakeNumerationRequest: advances the stored numbering series that it names (by ID, else by NumerationType)
//   and answers it; Result false when no such series is stored.
// - Any other request: its response with Result true (a result object it takes is built with true, other
//   objects and arrays it takes are built empty).
// Other filter fields are not applied: that is the real server's work.
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.Serialization;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Numerations.Request;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace NerpServer
{
    public class Store
    {
        private readonly ConcurrentDictionary<Type, List<Models>> _models = new ConcurrentDictionary<Type, List<Models>>();
        private long _lastId;

        private List<Models> of(Type type) => _models.GetOrAdd(type, _ => new List<Models>());

        public object Reply(object request)
        {
            var name = request.GetType().Name;
            var responseType = responseTypeOf(request.GetType());
            var values = request.GetType().GetProperties().Select(p => p.GetValue(request)).Where(v => v != null).ToArray();
            var models = values.SelectMany(v => v is Models m ? new[] { m } : v is IEnumerable e && !(v is string) ? e.OfType<Models>() : new Models[0]).ToArray();
            var ids = values.SelectMany(v => v is long id ? new[] { id } : v is IEnumerable<long> e ? e : new long[0]).ToArray();
            var filter = values.OfType<BaseFilter>().FirstOrDefault();
            var modelType = modelTypeOf(responseType) ?? models.FirstOrDefault()?.GetType() ?? modelTypeByName(name) ?? modelTypeOfList(name);

            lock (this)
            {
                if (name.StartsWith("AddOrUpdate"))
                {
                    foreach (var model in models)
                    {
                        var list = of(model.GetType());
                        if (model.ID == 0)
                            model.ID = ++_lastId;
                        list.RemoveAll(m => m.ID == model.ID);
                        list.Add(model);
                    }
                    return respond(responseType, models, models.Length);
                }
                if (request is TakeNumerationRequest take)
                {
                    var series = of(typeof(NumerationsModel)).Cast<NumerationsModel>().FirstOrDefault(n => take.NumerationsModel.ID != 0
                        ? n.ID == take.NumerationsModel.ID : n.NumerationType == take.NumerationsModel.NumerationType);
                    if (series != null)
                        series.Number++;
                    return respond(responseType, series == null ? new Models[0] : new Models[] { series }, 0, series != null);
                }
                if (name.StartsWith("Delete"))
                {
                    var type = models.FirstOrDefault()?.GetType() ?? modelType;
                    var removed = type == null ? 0 : of(type).RemoveAll(m => ids.Contains(m.ID) || models.Any(x => x.ID == m.ID));
                    return respond(responseType, new Models[0], removed, removed > 0);
                }
                var stored = modelType == null ? new List<Models>() : of(modelType);
                if (name.StartsWith("Get") && name.Contains("Count"))
                {
                    return respond(responseType, stored.ToArray(), stored.Count);
                }
                if (name.StartsWith("Get") && ids.Length > 0 && (filter == null || !takesArray(responseType)))
                {
                    var found = stored.Where(m => ids.Contains(m.ID)).ToArray();
                    return respond(responseType, found, found.Length, found.Length > 0 || request.GetType().GetProperty("ID") == null);
                }
                if (name.StartsWith("Get"))
                {
                    IEnumerable<Models> page = stored;
                    if (filter != null && filter.ItemsPerPage > 0)
                        page = page.Skip(filter.CurrentPage * filter.ItemsPerPage).Take(filter.ItemsPerPage);
                    var result = page.ToArray();
                    return respond(responseType, result, stored.Count);
                }
                return respond(responseType, new Models[0], 0);
            }
        }

        /// <summary>The model type a response carries: the element or type of its constructor's model parameter.</summary>
        private static Type modelTypeOf(Type responseType)
        {
            foreach (var parameter in responseType.GetConstructors().SelectMany(c => c.GetParameters()))
            {
                var type = parameter.ParameterType.IsArray ? parameter.ParameterType.GetElementType() : parameter.ParameterType;
                if (typeof(Models).IsAssignableFrom(type))
                    return type;
            }
            return null;
        }

        private static Type responseTypeOf(Type requestType) => requestType.GetInterfaces()
            .First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IReturn<>)).GetGenericArguments()[0];

        /// <summary>The model type of the list request of the same entity: GetXCount… / DeleteX… → GetX…'s response.</summary>
        private static Type modelTypeOfList(string requestName)
        {
            var list = Server.Types.FirstOrDefault(t => t.Name == requestName.Replace("Count", "").Replace("Delete", "Get") && typeof(IReturn).IsAssignableFrom(t));
            return list == null ? null : modelTypeOf(responseTypeOf(list));
        }

        private static bool takesArray(Type responseType) =>
            responseType.GetConstructors().SelectMany(c => c.GetParameters()).Any(p => p.ParameterType.IsArray && isModel(p.ParameterType));

        private static Type modelTypeByName(string requestName)
        {
            var entity = requestName.Replace("Request", "").Replace("Delete", "").Replace("Get", "").Replace("Count", "");
            return Server.Types.FirstOrDefault(t => (t.Name == entity + "Model" || t.Name == entity.TrimEnd('s') + "Model"
                || t.Name == entity + "sModel" || t.Name == entity.Replace("ies", "y") + "Model") && typeof(Models).IsAssignableFrom(t));
        }

        /// <summary>Builds the response with its fullest constructor that takes what the store has.</summary>
        private static object respond(Type responseType, Models[] models, int count, bool result = true)
        {
            foreach (var constructor in responseType.GetConstructors().OrderByDescending(c => c.GetParameters().Count(p => isModel(p.ParameterType))))
            {
                var parameters = constructor.GetParameters();
                if (parameters.Any(p => typeof(Exception).IsAssignableFrom(p.ParameterType)))
                    continue;
                var args = parameters.Select(p => argument(p.ParameterType, models, count, result)).ToArray();
                return setResult(constructor.Invoke(args), result);
            }
            return setResult(FormatterServices.GetUninitializedObject(responseType), result);
        }

        private static bool isModel(Type type) => typeof(Models).IsAssignableFrom(type.IsArray ? type.GetElementType() : type);

        private static object argument(Type type, Models[] models, int count, bool result)
        {
            if (type.IsArray && typeof(Models).IsAssignableFrom(type.GetElementType()))
            {
                var matching = models.Where(m => type.GetElementType().IsInstanceOfType(m)).ToArray();
                var array = Array.CreateInstance(type.GetElementType(), matching.Length);
                Array.Copy(matching, array, matching.Length);
                return array;
            }
            if (typeof(Models).IsAssignableFrom(type))
                return models.FirstOrDefault(type.IsInstanceOfType);
            var plain = Nullable.GetUnderlyingType(type) ?? type;
            if (plain == typeof(int) || plain == typeof(long))
                return Convert.ChangeType(count, plain);
            if (plain == typeof(bool))
                return result;
            var withResult = type.GetConstructors().FirstOrDefault(c => c.GetParameters().FirstOrDefault()?.ParameterType == typeof(bool));
            if (withResult != null)
                return withResult.Invoke(withResult.GetParameters().Select((p, i) => i == 0 ? result : p.HasDefaultValue ? p.DefaultValue : null).ToArray());
            if (type.IsArray)
                return Array.CreateInstance(type.GetElementType(), 0);
            return type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : null;
        }

        private static object setResult(object response, bool result)
        {
            if (response is ResponseModel model)
                model.Result = result;
            return response;
        }
    }
}

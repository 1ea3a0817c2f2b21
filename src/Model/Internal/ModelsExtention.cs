/*
 * Filters a Models array by type; TryGetModel returns the first match of TryGetModels.
 */
using System.Linq;

namespace Common.Model.Internal
{
    public static class ModelsExtention
    {
        public static bool TryGetModel<T>(this Models[] models, out T model, bool isExact = false) where T : Models
        {
            model = models.TryGetModels(out T[] found, isExact) ? found[0] : null;
            return model != null;
        }

        public static bool TryGetModels<T>(this Models[] models, out T[] model, bool isExact = false) where T : Models
        {
            // A null array counts as empty, and null entries never match. With isExact, subclasses
            // drop out, so an ItemModel is skipped when T is Models.
            model = (models ?? new Models[0]).Where(r => isExact ? r?.GetType() == typeof(T) : r is T).Cast<T>().ToArray();
            return model.Length > 0;
        }
    }
}

using System;

namespace Common.Model
{
    [Serializable]
    public class NumerationsModel : Models
    {
    }
}

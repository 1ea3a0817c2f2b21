using System;
using Common.Interface;

namespace Common.Model
{
    [Serializable]
    public class Models : IModel
    {
        public long ID { get; set; }
    }
}

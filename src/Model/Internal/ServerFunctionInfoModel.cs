/*
 * Holds a function name that its only constructor sets, plus the inherited members of Models.
 */
using System;

namespace Common.Model.Internal
{
    [Serializable]
    public class ServerFunctionInfoModel : Models
    {
        public string Name { get; set; }

        public ServerFunctionInfoModel(string name)
        {
            Name = name;
        }
    }
}

/*
 * Serializable view model that adds no members to Common.Model.Models.
 */
using System;

namespace StandardHelper.Models.View
{
    [Serializable]
    public class InventaryItems : Common.Model.Models
    {
    }
}

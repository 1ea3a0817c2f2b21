/*
 * Wraps a model for delivery as a callback, addressed either by a channel plus selector or by a
 * subscriber id. It implements IModel itself, so it can be carried anywhere a model is expected.
 */
using System;
using Common.Interface;
using Common.Enum;

namespace Common.Service.ServiceHelper
{
    [Serializable]
    public class CallbackMessage : IModel
    {
        public IModel Model { get; set; }
        public ChannelsComunication? Channel { get; set; }
        public string SubcriberId { get; set; }
        public string Selector { get; set; }

        /// <summary>
        /// Channel form: SubcriberId is left null.
        /// </summary>
        public CallbackMessage(IModel model, ChannelsComunication channel, string selector)
        {
            this.Model = model;
            this.Channel = channel;
            this.Selector = selector;
        }

        /// <summary>
        /// Subscriber form: Channel is set to null explicitly and Selector stays null.
        /// </summary>
        public CallbackMessage(IModel model, string subcriberId)
        {
            this.Model = model;
            this.Channel = null;
            this.SubcriberId = subcriberId;
        }
    }
}

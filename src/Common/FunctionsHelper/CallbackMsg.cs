/*
 * Carries one Models payload for the callback pipe with its routing: a channel plus selector, or a
 * subscriber id with a null channel.
 */
using Common.Enum;
using Common.Model;
using System;

namespace Common.FunctionsHelper
{
    [Serializable]
    public class CallbackMsg : Models
    {
        public Models Model { get;  set; }
        public ChannelsComunication? Channel { get;  set; }
        public string SubcriberId { get; set; }
        public string Selector { get; set; }

        public CallbackMsg(Models model, ChannelsComunication channel, string selector)
        {
            this.Model = model;
            this.Channel = channel;
            this.Selector = selector;
        }
        /// <summary>
        /// Channel stays null here, while the other constructor always sets it, so a null Channel
        /// marks the subscriber form.
        /// </summary>
        public CallbackMsg(Models model, string subcriberId)
        {
            this.Model = model;
            this.Channel = null;
            this.SubcriberId = subcriberId;
        }
    }
}

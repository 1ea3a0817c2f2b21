/*
 * Wraps Models payloads in an envelope stamped with sender, message type and subtype, plus UTC and
 * local creation time. Both times are taken once, in the private constructor that both public ones
 * chain to. Properties are read-only outside the class. The CheckTypes overloads test type and
 * subtype alone, together or against a set of subtypes, and TryGetModel and TryGetModels pull
 * typed payloads out of the carried array.
 */
using Common.Enum;
using Common.Model;
using Common.Model.Internal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.FunctionsHelper
{
    public class MsgModels
    {
        public DateTime TimestampUTC { get; private set; }
        public DateTime Timestamp { get; private set; }
        public MsgType MsgType { get; private set; }
        public MsgSubType MsgSubType { get; private set; }
        public IServerFunction Sender { get; private set; }
        public Models[] Models { get; private set; }

        private MsgModels()
        {
            this.TimestampUTC = DateTime.UtcNow;
            this.Timestamp = DateTime.Now;
        }

        /// <summary>
        /// The lead content always lands at index 0, ahead of the params items: content A with
        /// contents [B, C] gives Models [A, B, C].
        /// </summary>
        public MsgModels(IServerFunction sender, MsgType msgType, MsgSubType msgSubType, Models content, params Models[] contents) : this()
        {
            this.Sender = sender;
            this.MsgType = msgType;
            this.MsgSubType = msgSubType;

            var merge = new List<Models>(contents);
            merge.Insert(0, content);

            this.Models = merge.ToArray();
        }

        /// <summary>
        /// The params array is stored as given, not copied, so a caller passing an explicit array
        /// shares it with this envelope.
        /// </summary>
        public MsgModels(IServerFunction sender, MsgType msgType, MsgSubType msgSubType, params Models[] models) : this()
        {
            this.Sender = sender;
            this.MsgType = msgType;
            this.MsgSubType = msgSubType;
            this.Models = models;
        }

        public Boolean CheckTypes(MsgSubType msgSubType)
        {
            return this.MsgSubType == msgSubType;
        }

        /// <summary>
        /// All mode returns false at the first subtype that differs, and OneOfThem returns true at
        /// the first that matches. A message has one subtype, so All with two different subtypes is
        /// always false. With an empty list the loop never runs: All yields true and OneOfThem
        /// yields false.
        /// </summary>
        public Boolean CheckTypes(CheckMode checkMode, params MsgSubType[] msgSubType)
        {
            foreach (var mode in msgSubType)
            {
                if (checkMode == CheckMode.All)
                {
                    if (!CheckTypes(mode))
                    {
                        return false;
                    }
                }
                else
                {
                    if (CheckTypes(mode))
                    {
                        return true;
                    }
                }
            }


            return checkMode == CheckMode.All ? true : false;
        }
        public Boolean CheckTypes(params MsgSubType[] msgSubType)
        {
            return this.CheckTypes(CheckMode.OneOfThem, msgSubType);
        }

        public Boolean CheckTypes(MsgType msgType, MsgSubType msgSubType)
        {
            return this.MsgType == msgType && this.MsgSubType == msgSubType;
        }

        /// <summary>
        /// Same loop as above, but each step also requires MsgType to equal msgType.
        /// </summary>
        public Boolean CheckTypes(CheckMode checkMode, MsgType msgType, params MsgSubType[] msgSubType)
        {
            foreach (var mode in msgSubType)
            {
                if (checkMode == CheckMode.All)
                {
                    if (!CheckTypes(msgType, mode))
                    {
                        return false;
                    }
                }
                else
                {
                    if (CheckTypes(msgType, mode))
                    {
                        return true;
                    }
                }
            }


            return checkMode == CheckMode.All ? true : false;
        }
        public Boolean CheckTypes(MsgType msgType)
        {
            return this.MsgType == msgType;
        }
        /// <summary>
        /// With a null or empty subtype list this falls back to the type-only check. Otherwise the
        /// type must match and any one of the subtypes must match.
        /// </summary>
        public Boolean CheckTypes(MsgType msgType, params MsgSubType[] msgSubType)
        {
            return msgSubType != null && msgSubType.Length != 0 ? this.CheckTypes(CheckMode.OneOfThem, msgType, msgSubType) : this.CheckTypes(msgType);
        }

        public Boolean TryGetModel<T>(out T model, Boolean isExact = false) where T : Models
        {
            return this.Models.TryGetModel(out model, isExact);
        }

        public Boolean TryGetModels<T>(out T[] model, Boolean isExact = false) where T : Models
        {
            return this.Models.TryGetModels(out model, isExact);
        }
    }
}

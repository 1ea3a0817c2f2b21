/*
 * Routes messages between server functions through one process-wide queue. Callers get the single
 * instance from Instance(), subscribe with Register, which files each function under every message
 * sub-type it asks for, and post with Send, which only enqueues. When the queue raises its dequeue
 * event, queue_OnDequeue hands the message to each function filed under its sub-type except its
 * sender. The constructor builds the sub-type table with an empty array for every MsgSubType value
 * before anything can index it.
 */
using Common.FunctionsHelper;
using Common.Helper;
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace FunctionHelper
{
    public class Pipe : IDisposable
    {
        private static object _syncRoot = new object();
        private static Pipe _instance= null;
        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the instance exists, and the
        /// inner test stops two threads that both saw null from each building a Pipe.
        /// </summary>
        public static Pipe Instance()
        {
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                        _instance = new Pipe();
                }
            }
            return _instance;
        }
        private Pipe()
        {
            _serverFunctions = new ConcurrentDictionary<Common.Enum.MsgSubType, IServerFunction[]>();
            // The queue feeds queue_OnDequeue, and SLEEP_TIME is passed to its wait setting.
            _queue = new QueueManager<MsgModels>("GlobalPipe");
            _queue.SetWaitNext(SLEEP_TIME);
            _queue.OnDequeue += queue_OnDequeue;
            // Register, Unregister and dispatch read _serverFunctions[subType] through the
            // indexer, which throws for a missing key, so every sub-type must be present first.
            initRecipients();
        }

        private const int SLEEP_TIME = 1;

        /// <summary>
        /// Each update replaces a sub-type's array instead of changing it in place, so a dispatch
        /// loop keeps iterating the array it started with.
        /// </summary>
        private ConcurrentDictionary<Common.Enum.MsgSubType, IServerFunction[]> _serverFunctions;
        private QueueManager<MsgModels> _queue;

        /// <summary>
        /// A null argument and None entries are skipped. MsgType.application adds the function to
        /// every sub-type whose list has no entry with the same Function text. Any other MsgType is
        /// expanded through GetSubMsgByMsgType. Those sub-types, like the explicit MsgSubTypes, get
        /// the function unless an entry with the same ToString() text is already there.
        /// </summary>
        public void Register(IServerFunction serverFunction)
        {
            if (serverFunction != null)
            {
                foreach (Common.Enum.MsgType msgType in serverFunction.MsgTypes)
                {
                    if (msgType == Common.Enum.MsgType.None)
                        continue;

                    if (msgType == Common.Enum.MsgType.application)
                    {
                        foreach (var key in _serverFunctions.Keys)
                        {
                            var funcMsgs = _serverFunctions[key].Select(r => r.Function.ToString()).ToArray();
                            if (!funcMsgs.Contains(serverFunction.Function.ToString()))
                                _serverFunctions[key] = _serverFunctions[key].Concat(new IServerFunction[] { serverFunction }).ToArray();
                        }

                    }
                    else
                    {
                        foreach (var subMsgType in Common.Enum.EnumHelper.GetSubMsgByMsgType(msgType))
                        {
                            if (!_serverFunctions[subMsgType].Select(r => r.ToString()).ToArray().Contains(serverFunction.ToString()))
                                _serverFunctions[subMsgType] = _serverFunctions[subMsgType].Concat(new IServerFunction[] { serverFunction }).ToArray();
                        }
                    }
                }

                foreach (var subMsgType in serverFunction.MsgSubTypes)
                {
                    if (subMsgType == Common.Enum.MsgSubType.None)
                        continue;

                    if (!_serverFunctions[subMsgType].Select(r => r.ToString()).ToArray().Contains(serverFunction.ToString()))
                        _serverFunctions[subMsgType] = _serverFunctions[subMsgType].Concat(new IServerFunction[] { serverFunction }).ToArray();

                }

            }

        }

        /// <summary>
        /// Uses the same matching rules as Register. Application removes entries with the same
        /// Function text from every list, while other types and explicit sub-types remove entries
        /// with the same ToString() text. A function that was never registered leaves the lists
        /// unchanged.
        /// </summary>
        public void Unregister(IServerFunction serverFunction)
        {
            if (serverFunction != null)
            {
                foreach (var msgType in serverFunction.MsgTypes)
                {
                    if (msgType == Common.Enum.MsgType.None)
                        continue;
                    if (msgType == Common.Enum.MsgType.application)
                    {
                        foreach (var key in _serverFunctions.Keys)
                        {
                            var funcMsgs = _serverFunctions[key].Select(r => r.Function.ToString()).ToArray();
                            if (funcMsgs.Contains(serverFunction.Function.ToString()))
                                _serverFunctions[key] = _serverFunctions[key].Where(r => r.Function.ToString() != serverFunction.Function.ToString()).ToArray();
                        }
                    }
                    else
                    {
                        foreach (var subMsgType in Common.Enum.EnumHelper.GetSubMsgByMsgType(msgType))
                        {
                            if (_serverFunctions[subMsgType].Select(r => r.ToString()).ToArray().Contains(serverFunction.ToString()))
                                _serverFunctions[subMsgType] = _serverFunctions[subMsgType].Where(r => r.ToString() != serverFunction.ToString()).ToArray();
                        }
                    }
                }

                foreach (var subMsgType in serverFunction.MsgSubTypes)
                {
                    if (subMsgType == Common.Enum.MsgSubType.None)
                        continue;

                    if (_serverFunctions[subMsgType].Select(r => r.ToString()).ToArray().Contains(serverFunction.ToString()))
                        _serverFunctions[subMsgType] = _serverFunctions[subMsgType].Where(r => r.ToString() != serverFunction.ToString()).ToArray();

                }
            }
        }

        /// <summary>
        /// Delivery happens later on the queue's dequeue event, so the caller does not wait for
        /// recipients; an enqueue failure is logged, not thrown.
        /// </summary>
        public void Send(MsgModels msgModel)
        {
            try
            {
                _queue.Enqueue(msgModel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void initRecipients()
        {
            foreach (Common.Enum.MsgSubType subType in System.Enum.GetValues(typeof(Common.Enum.MsgSubType)))
                _serverFunctions.AddOrUpdate(subType, new IServerFunction[0], (k, v) => new IServerFunction[0]);
        }

        /// <summary>
        /// A null message is ignored. The sender is skipped by reference comparison, and each
        /// recipient call has its own try, so one recipient's exception is logged and the rest
        /// still get the message.
        /// </summary>
        private void queue_OnDequeue(object sender, DequeueEventArgs<MsgModels> e)
        {
            try
            {
                if (e.Data != null)
                    foreach (var recipient in _serverFunctions[e.Data.MsgSubType])
                    {
                        if (recipient != e.Data.Sender)
                        {
                            try
                            {
                                recipient.GetModels(e.Data);
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex);
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

        }


        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose releases the queue; the finalizer passes false and leaves
        /// managed objects alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                _queue.Dispose();
        }

        ~Pipe()
        {
            Dispose(false);
        }

        #endregion

    }


}

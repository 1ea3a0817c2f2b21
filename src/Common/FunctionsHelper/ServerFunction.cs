/*
 * Abstract base for server functions wired to the Pipe. Construction sets up a per-type message
 * queue, registers with the Pipe singleton and announces PipeRegister. Start runs the subclass's
 * OnStartup and then announces PipeStartup, or PipeFault on failure. Incoming messages arrive
 * through GetModels, wait in the queue and reach IncomingMsg from the queue's dequeue event.
 * Outgoing messages go to the Pipe, callbacks go to the PipeCallback singleton, and Dispose undoes
 * the registration.
 */
using Common.Helper;
using Common.Model;
using Common.Model.Internal;
using FunctionHelper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Common.FunctionsHelper
{
    public abstract class ServerFunction : IServerFunction, IDisposable
    {
        #region Variables

        /// <summary>
        /// Set true only at the end of a successful constructor and false in Dispose; IsAlive
        /// reports the current time only while it is true.
        /// </summary>
        volatile bool _continue;
        QueueManager<MsgModels> _queue;
        #endregion

        #region QueueMsg
        #endregion

        #region Properties

        public Enum.MsgType[] MsgTypes { get; private set; }
        public Enum.MsgSubType[] MsgSubTypes { get; private set; }
        public Enum.Functions Function { get; private set; }
        public DateTime? IsAlive
        {
            get
            {
                if (this._continue)
                    return DateTime.Now;
                else return null;
            }
        }
        public Exception FunctionError { get; protected set; }
        public int QueueInterval
        {
            get
            {
                return this._queue.WaitNext;
            }
            set
            {
                this._queue.SetWaitNext(value);
            }
        }

        protected Pipe Pipe { get; private set; }
        protected PipeCallback PipeCallback { get; private set; }
        protected Boolean IsOnServerContext { get; private set; }

        #endregion

        #region .Ctor

        protected ServerFunction(Enum.Functions name, params Enum.MsgType[] msgType) : this(name, new Enum.MsgSubType[0], msgType)
        {

        }
        /// <summary>
        /// Subtypes-only form: MsgTypes becomes a one-element array that holds the enum's default
        /// value.
        /// </summary>
        protected ServerFunction(Enum.Functions name, params Enum.MsgSubType[] msgSubType) : this(name, msgSubType, new Enum.MsgType[1])
        {

        }

        protected ServerFunction(Enum.Functions function, Enum.MsgSubType[] msgSubType, params Enum.MsgType[] msgType)
        {
            // Any exception is logged and swallowed, so a failed construction still returns an
            // object. Fields after the failing step stay unset, and _continue stays false.
            try
            {
                this.Function = function;

                // The queue and its handlers exist before Pipe.Register, so GetModels has
                // somewhere to enqueue once this function is registered.
                this._queue = new QueueManager<MsgModels>(this.GetType().Name, enabled: true);
                this._queue.SetWaitNext(5);
                this._queue.OnDequeue += this.onDequeue;
                this._queue.OnDequeueError += this.onDequeueError;

                this.IsOnServerContext = false;

                // IsOnServerContext becomes true when any caller frame's method name contains
                // "start" in any case, for example construction inside Start, OnStartup or
                // Restart. Dispose uses this flag to decide whether to unregister from the Pipe.
                foreach (var st in new StackTrace().GetFrames())
                {
                    var currentMethod = st.GetMethod();
                    if (currentMethod != null && currentMethod.Name.ToLower().Contains("start"))
                    {
                        this.IsOnServerContext = true;
                        break;
                    }
                }

                // Null or empty lists become one-element arrays of the default value, so MsgTypes
                // and MsgSubTypes are never empty after this point.
                if (msgType == null || msgType.Length == 0)
                    msgType = new Enum.MsgType[1];

                this.MsgTypes = msgType;

                if (msgSubType == null || msgSubType.Length == 0)
                    msgSubType = new Enum.MsgSubType[1];

                this.MsgSubTypes = msgSubType;

                this.PipeCallback = PipeCallback.Instance();
                this.Pipe = FunctionHelper.Pipe.Instance();
                this.Pipe.Register(this);

                this._continue = true;

                this.SendMessage(this, Enum.MsgType.Pipe, Enum.MsgSubType.PipeRegister, new ServerFunctionInfoModel(this.GetType().Name));

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void onDequeueError(object sender, DequeueErrorEventArgs e)
        {
            Logger.Error(e.Error);
        }

        #endregion

        #region Abstract methods

        protected abstract void OnStartup();
        protected abstract void IncomingMsg(MsgModels msg);
        public abstract void Stop();
        protected abstract void dispose();

        #endregion

        #region Public methods

        /// <summary>
        /// Startup failures are not rethrown: the exception is kept in FunctionError and a
        /// PipeFault message goes out instead of PipeStartup.
        /// </summary>
        public void Start()
        {
            try
            {
                this.OnStartup();
                this.SendMessage(this, Enum.MsgType.Pipe, Enum.MsgSubType.PipeStartup, new ServerFunctionInfoModel(this.GetType().Name));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                this.FunctionError = ex;
                this.SendMessage(this, Enum.MsgType.Pipe, Enum.MsgSubType.PipeFault, new ServerFunctionInfoModel(this.GetType().Name));
            }
        }

        /// <summary>
        /// Copies into a new array instead of changing the current one, so code already holding the
        /// old MsgTypes array sees it unchanged. Adding a type that is already present does
        /// nothing.
        /// </summary>
        public void AddEventType(Enum.MsgType msgType)
        {
            if (this.MsgTypes.Contains(msgType))
                return;

            var types = new List<Enum.MsgType>(this.MsgTypes);
            types.Add(msgType);
            this.MsgTypes = types.ToArray();

        }

        public void RemoveEventType(Enum.MsgType msgType)
        {
            if (!this.MsgTypes.Contains(msgType))
                return;
            var types = new List<Enum.MsgType>(this.MsgTypes);
            types.Remove(msgType);
            this.MsgTypes = types.ToArray();
        }

        /// <summary>
        /// Wraps the arguments in a new MsgModels and hands it to the Pipe. The sender is taken
        /// from the caller and is not forced to this instance.
        /// </summary>
        protected void SendMessage(IServerFunction sender, Enum.MsgType msgType, Enum.MsgSubType msgSubType, Models content, params Models[] contents)
        {
            this.SendMessage(new MsgModels(sender, msgType, msgSubType, content, contents));
        }
        protected void SendMessage(IServerFunction sender, Enum.MsgType msgType, Enum.MsgSubType msgSubType, params Models[] contents)
        {
            this.SendMessage(new MsgModels(sender, msgType, msgSubType, contents));
        }
        protected void SendMessage(MsgModels msg)
        {
            this.Pipe.Send(msg);
        }

        protected void SendCallback(CallbackMsg callbackMsg)
        {
            this.PipeCallback.Send(callbackMsg);
        }

        protected void Log(Exception ex)
        {
            Logger.Error(ex);
        }

        #endregion

        #region Private methods
        #endregion

        #region Handlers
        /// <summary>
        /// Runs when the queue dequeues a message; exceptions from the subclass's IncomingMsg are
        /// logged here and not passed back to the queue.
        /// </summary>
        private void onDequeue(object sender, DequeueEventArgs<MsgModels> e)
        {
            try
            {
                this.IncomingMsg(e.Data);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

        }
        #endregion

        #region Incoming Msg
        /// <summary>
        /// Entry point for deliveries: null is ignored, and anything else waits in the queue until
        /// onDequeue passes it to IncomingMsg.
        /// </summary>
        public void GetModels(MsgModels msg)
        {
            if (msg == null) return;
            this._queue.Enqueue(msg);
        }
        #endregion

        #region Dispose

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Queue teardown runs on both paths. Only explicit disposal calls the subclass's dispose,
        /// unregisters from the Pipe when IsOnServerContext is set, and announces PipeUnRegister;
        /// the finalizer path skips all of these.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this._continue = false;
            this._queue.OnDequeue -= this.onDequeue;
            this._queue.Dispose();

            if (disposing)
            {
                this.dispose();
                if (this.IsOnServerContext)
                    this.Pipe.Unregister(this);
                this.SendMessage(this, Enum.MsgType.Pipe, Enum.MsgSubType.PipeUnRegister, new ServerFunctionInfoModel(this.GetType().Name));
            }
        }

        ~ServerFunction()
        {
            this.Dispose(false);
        }

        #endregion

    }
}

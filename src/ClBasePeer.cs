/*
 * Wraps one IServer and registers itself with it through Connect in the constructor.
 * RequestOperation calls the server's Handle at once with the handler's request and response
 * objects, then queues the handler with its optional callback. Update later runs each queued
 * handler's OnStart and passes the result to the callback, in sending order, so client state
 * changes only on Update.
 */
using System;
using System.Collections.Generic;
using MMO.Common;
using Network;

namespace MMO.Client.Unity
{
    /// <summary>
    /// One connection to a server. Each reply is queued and applied on the next Update.
    /// </summary>
    public class ClBasePeer
    {
        private readonly IServer m_server;
        private List<KeyValuePair<IOperationHandler, Action<IOperationHandler, EOpRet>>> m_replies =
            new List<KeyValuePair<IOperationHandler, Action<IOperationHandler, EOpRet>>>();

        public ClBasePeer(IServer server)
        {
            m_server = server;
            m_server.Connect(this);
        }

        public void RequestOperation(byte type,
                                     IOperationHandler handler,
                                     Action<IOperationHandler, EOpRet> callback = null,
                                     bool reliable = true)
        {
            m_server.Handle(type, handler.Request, handler.Response);
            m_replies.Add(new KeyValuePair<IOperationHandler, Action<IOperationHandler, EOpRet>>(handler, callback));
        }

        public virtual void Update()
        {
            // Requests sent while replies are applied land on the following Update.
            var replies = m_replies;
            // Swapping in a fresh list also keeps the foreach from failing, since a callback that
            // sends a request adds to m_replies while the loop runs, and a List that changes
            // during enumeration throws.
            m_replies = new List<KeyValuePair<IOperationHandler, Action<IOperationHandler, EOpRet>>>();

            foreach (var reply in replies)
            {
                EOpRet ret = reply.Key.OnStart();
                // A null callback, the default, only skips the notification; OnStart still runs.
                if (reply.Value != null)
                    reply.Value(reply.Key, ret);
            }
        }
    }
}

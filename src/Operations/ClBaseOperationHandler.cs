/*
 * Gives every handler a typed Request and Response, both created in the constructor, so the server
 * fills the same Response object that OnStart later reads. The explicit IOperationHandler
 * properties hand these same objects to ClBasePeer and the server as object.
 */
using MMO.Common;

namespace MMO.Client.Unity.Operations
{
    public abstract class ClBaseOperationHandler<TRequest, TResponse> : IOperationHandler
        where TRequest : new()
        where TResponse : new()
    {
        protected ClBaseOperationHandler()
        {
            Request = new TRequest();
            Response = new TResponse();
        }

        public TRequest Request { get; private set; }

        public TResponse Response { get; private set; }

        object IOperationHandler.Request
        {
            get { return Request; }
        }

        object IOperationHandler.Response
        {
            get { return Response; }
        }

        public abstract EOpRet OnStart();
    }
}

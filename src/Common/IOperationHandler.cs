namespace MMO.Common
{
    /// <summary>
    /// One request to a server. The connection sends Request, the server fills Response, and
    /// OnStart applies the reply.
    /// </summary>
    public interface IOperationHandler
    {
        object Request { get; }

        object Response { get; }

        EOpRet OnStart();
    }
}

/*
 * Outcome of a web service call: success, failure, or failure sending the query.
 */
namespace WellaVio.Shared.Entities.Service
{
    public enum WebServiceStatus
    {
        Success,
        Failure,
        FailureSendingQuery
    }
}

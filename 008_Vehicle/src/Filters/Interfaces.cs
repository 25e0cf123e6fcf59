/*
 * Declares a per-device filter contract, a disposable session contract and two outcome enums;
 * System is imported because ISession extends IDisposable.
 */
using System;

namespace Filters
{
    public interface IRecordFilter
    {
        bool Matches(Vehicle.Diagnostics.Device device);
        string Code { get; }
        string Label { get; }
    }
}

namespace Archive
{
    public interface ISession : IDisposable
    {
        void Initialize(Vehicle.Diagnostics.RequestInfo request, Vehicle.Diagnostics.ResponseInfo response);
        void Start();
        void Stop();
        HeaderReader Fetch(Packet packet);
        void Send(Packet packet);
        bool IsConnected { get; }
        int State { get; }
    }

    public enum RunOutcome
    {
        Succeeded,
        SucceededWithErrors,
        Failed,
    }

    public enum LoadStatus
    {
        /// <summary>
        /// None is 0, the enum default, so an unset LoadStatus reads as no failure.
        /// </summary>
        None,
        ConnectionFailure,
        LoadingFailure,
    }
}

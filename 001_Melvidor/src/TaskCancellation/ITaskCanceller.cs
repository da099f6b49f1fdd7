using System.Threading;
using Melvidor.Threading.Enums;

namespace TaskCancellation
{
    /// <summary>
    /// Hands out and tracks cancellation per SolviTecTasks value, so one running task can be stopped
    /// without touching the others.
    /// </summary>
    public interface ITaskCanceller
    {
        CancellationTokenSource GetTokenSource(SolviTecTasks task);
        bool IsCancelled(SolviTecTasks task);
        void Stop(SolviTecTasks task);
        void Reset();
        void Resume(SolviTecTasks task);
        CancellationTokenSource CreateTokenSource(SolviTecTasks task);
    }
}

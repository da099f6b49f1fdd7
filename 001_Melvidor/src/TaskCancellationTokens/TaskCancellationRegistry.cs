/*
 * Keeps one CancellationTokenSource per task value in a concurrent dictionary, so tasks can be
 * started, cancelled and cleared by key. GetTokenSource always installs a new source, while
 * CreateTokenSource reuses an existing one. Stop and Reset cancel sources, and Resume disposes the
 * entry and removes it.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using TaskCancellation;
using Melvidor.Threading.Enums;

namespace TaskCancellationTokens;

public class TaskCancellationRegistry : ITaskCanceller
{
    private readonly ConcurrentDictionary<SolviTecTasks, CancellationTokenSource> _tokenSources;

    public TaskCancellationRegistry()
    {
        _tokenSources = new ConcurrentDictionary<SolviTecTasks, CancellationTokenSource>();
    }

    public CancellationTokenSource GetTokenSource(SolviTecTasks task)
    {
        CancellationTokenSource token = new CancellationTokenSource();
        // Any earlier source for the task is replaced without being cancelled or disposed.
        _tokenSources.AddOrUpdate(task, token, (key, value) => token);
        return token;
    }

    public bool IsCancelled(SolviTecTasks task)
    {
        (_, CancellationTokenSource tokenSource) = _tokenSources.FirstOrDefault(t => t.Key == task);
        // A task with no entry counts as cancelled, so after Resume it stays cancelled until a new
        // source is added.
        return tokenSource == null || tokenSource.IsCancellationRequested;
    }

    public void Stop(SolviTecTasks task)
    {
        try
        {
            if (_tokenSources.TryGetValue(task, out CancellationTokenSource tokenSource))
            {
                tokenSource.Cancel();
            }
        }
        catch
        {
        }
    }

    public void Reset()
    {
        foreach (var pair in _tokenSources)
        {
            try
            {
                // Entries stay in the dictionary after cancellation. Exceptions from Cancel are
                // ignored so the remaining sources still get cancelled.
                pair.Value.Cancel();
            }
            catch
            {
            }
        }
    }

    public void Resume(SolviTecTasks task)
    {
        (_, CancellationTokenSource tokenSource) = _tokenSources.FirstOrDefault(t => t.Key == task);
        tokenSource?.Dispose();
        _tokenSources.TryRemove(task, out tokenSource);
    }

    public CancellationTokenSource CreateTokenSource(SolviTecTasks task)
    {
        if (!_tokenSources.TryGetValue(task, out CancellationTokenSource tokenSource))
        {
            return GetTokenSource(task);
        }

        return tokenSource;
    }
}

using System.Threading;

namespace Dashboard
{
  internal static class SingleInstanceGuard
  {
    private static Mutex instanceMutex;

    /// <summary>
    /// True creates the named mutex, initially owned. False releases and closes it. Release is
    /// skipped if it was never created.
    /// </summary>
    public static void SetSingleInstance(bool acquire)
    {
      if (acquire)
      {
        SingleInstanceGuard.instanceMutex = new Mutex(true, global::App.PayloadLoader.MutexName());
      }
      else
      {
        Mutex mutex = SingleInstanceGuard.instanceMutex;
        // The field is cleared before release, so a second release call does nothing.
        SingleInstanceGuard.instanceMutex = (Mutex) null;
        if (mutex == null)
          return;
        mutex.ReleaseMutex();
        mutex.Close();
      }
    }

    public static void WaitForOtherInstance()
    {
      if (SingleInstanceGuard.instanceMutex == null)
        return;
      // Waits at most 30 seconds, and the return value is ignored, so startup goes on even if the
      // other copy still holds it.
      SingleInstanceGuard.instanceMutex.WaitOne(30000);
    }
  }
}

/*
 * An Android started service where each start request launches a background task that waits twenty
 * seconds and then stops the service.
 */
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace SydeVia
{
    [Service]
    public class myBGService : Service
    {
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            var t = new Task(() =>
            {
                DoWork();
            });
            t.Start();
            // Sticky asks Android to recreate the service if its process is killed after it has
            // started.
            return StartCommandResult.Sticky;
        }

        public void DoWork()
        {
            var t = new Task(() =>
            {
                Thread.Sleep(20000);

                StopSelf();
            });
            t.Start();
        }
    }
}

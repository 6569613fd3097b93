/*
 * Keeps one shared updater that applies scene and network-profile settings. The public addRequest
 * overloads hand their data straight to SceneManager or NetworkProfileManager. A separate private
 * path wraps each item in an UpdaterRequest, queues it, and has a BackgroundWorker drain the
 * queue, reducing each burst to the last scene and the last profile before applying them. A
 * three-value state decides whether queuing an item starts the worker, and it is read and written
 * only under a lock on the worker. The completion handler restarts the worker when items arrive
 * after the drain loop has ended.
 */
namespace Sn1Settings
{
    using System.Collections.Concurrent;
    using System.ComponentModel;
    using VmControls;

    public class SystemUpdater
    {
        /// <summary>
        /// Holds either a profile or a scene, depending on the constructor used; the other stays
        /// null, and UpdaterWork tells them apart by whether SceneData is null.
        /// </summary>
        public class UpdaterRequest
        {
            private NetworkProfileData _networkProfile = null;
            private SceneData _sceneData = null;

            public NetworkProfileData NetworkProfile
            {
                get { return this._networkProfile; }
            }

            public SceneData SceneData
            {
                get { return this._sceneData; }
            }

            public UpdaterRequest(NetworkProfileData    profile)
            {
                this._networkProfile = profile;
            }
            public UpdaterRequest(SceneData scene)
            {
                this._sceneData = scene;
            }
        }


        /// <summary>
        /// Stopping means the drain loop has exited but the completion handler has not yet chosen
        /// between Stopped and a restart.
        /// </summary>
        private enum UpdaterStete
        {
            Stopped,
            Stopping,
            Running,
        };

        /// <summary>
        /// Built eagerly and never reassigned, so Instance is never null.
        /// </summary>
        private static SystemUpdater _instance = new SystemUpdater();
        private UpdaterStete    _state;

        private bool    _isValid = false;

        public static SystemUpdater Instance
        {
            get { return SystemUpdater._instance; }
        }

        private ConcurrentQueue<UpdaterRequest> _requests = new ConcurrentQueue<UpdaterRequest>();
        private BackgroundWorker    _bw = new BackgroundWorker();

        /// <summary>
        /// _state starts as Stopped, its default first value, so the first queued request starts
        /// the worker.
        /// </summary>
        private SystemUpdater()
        {
            this._isValid = true;
            this._bw.DoWork         += UpdaterWork;
            this._bw.RunWorkerCompleted += UpdaterCompleted;
        }

        /// <summary>
        /// Clears only the validity flag, leaving the worker and queue untouched; once the flag is
        /// cleared, further calls return early.
        /// </summary>
        public static void Terminate()
        {
            if ((SystemUpdater._instance == null) ||
                (SystemUpdater._instance._isValid == false))
            {
                return;
            }
            SystemUpdater._instance._isValid = false;
        }

        /***************************************************************************
         * プロファイル更新要求.
         * 
         *  シーン更新などのリクエスト.
         * *************************************************************************/
        public void addRequest(NetworkProfileData profile)
        {
            // Passes the profile directly to the manager without using the queue or the worker.
            NetworkProfileManager.Instance.ApplyProfileLater(profile);
        }

        public void addRequest(SceneData scene)
        {
            SceneManager.Instance.ApplySceneLater(scene, null);
        }


        private void RunWorker(UpdaterRequest request)
        {
            // Enqueued before the lock is taken, so a loop that is already running may consume the
            // item before the state check.
            this._requests.Enqueue(request);

            lock (this._bw)
            {
                switch (this._state)
                {
                    // Only Stopped starts a run; in Running or Stopping the item is picked up by
                    // the live loop or by UpdaterCompleted's empty-queue check.
                    case UpdaterStete.Stopped:
                        this._state = UpdaterStete.Running;
                        this._bw.RunWorkerAsync();
                    break;

                    case UpdaterStete.Stopping:
                    break;

                    case UpdaterStete.Running:
                    break;
                }
            }
        }

        /****************************************************************************
         * 設定更新スレッド.
         * 
         *  シーン設定などは1つ前の設定が終了してからでないと正常にキャンセルされない
         * などの不具合があるのでキューで順番に処理する.
         * ****************************************************************************/
        private void UpdaterWork(object sender, DoWorkEventArgs e)
        {
            UpdaterRequest  request;

            /*************************************************************
             * 要求キューが空になるまでキューを消化する.
             * ***********************************************************/
            while (this._requests.TryDequeue(out request))
            {
                // Reset for each burst, so values do not carry over into the next outer iteration.
                SceneData       lastScene = null;
                NetworkProfileData  lastProfile = null;

                /*************************************************************
                 * キューが存在している間は直前の要求のみ処理.
                 * ***********************************************************/
                do
                {
                    if (request.SceneData != null)
                    {
                        lastScene = request.SceneData;
                    }
                    else
                    {
                        // Any request without a scene counts as a profile, even when its profile
                        // is null.
                        lastProfile = request.NetworkProfile;
                    }
                } while (this._requests.TryDequeue(out request) == true);

                // For a queue P1, S1, P2, this gives lastScene S1 and lastProfile P2, so
                // ApplySceneLater(S1, P2) runs; a profile-only burst applies just the last
                // profile.
                if (lastScene == null)
                {
                    NetworkProfileManager.Instance.ApplyProfileLater(lastProfile);
                }
                else
                {
                    SceneManager.Instance.ApplySceneLater(lastScene, lastProfile);
                }
            }
            // Set under the same lock RunWorker uses, so it starts a new run only after this one
            // has completed.
            lock (this._bw)
            {
                // This is Stopping rather than Stopped because the worker is still busy here, and
                // calling RunWorkerAsync on a busy BackgroundWorker throws
                // InvalidOperationException.
                this._state = SystemUpdater.UpdaterStete.Stopping;
            }
        }

        private void UpdaterCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (this._bw)
            {
                // Catches items enqueued between the loop's final TryDequeue and this point;
                // RunWorker saw Stopping and did not start them itself.
                if (this._requests.IsEmpty)
                {
                    this._state = UpdaterStete.Stopped;
                }
                else
                {
                    this._state = UpdaterStete.Running;
                    this._bw.RunWorkerAsync();
                }
            }
        }
    }
}

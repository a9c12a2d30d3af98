/*
 * Unity entry component: Awake sets the content scale and starts the boot coroutine, and Update
 * then runs the game in fixed steps. Each step calls the game's fixed update and then runs actions
 * queued by BeginInvoke, which may come from other threads. Focus changes schedule or cancel a
 * local notification for the chest timer. Quitting closes the network client, the configurations
 * and the log.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace RALVITIA
{
    public class Application : MonoBehaviour
    {
        /// <summary>
        /// Simulated clock: it starts at 1, advances by RALVITIA.Time.DeltaTime each step, and is
        /// returned by GetFrameTime.
        /// </summary>
        public uint lastUpdateTime = 1;

        public uint FrameCount;

        public uint GetFrameTime
        {
            get { return lastUpdateTime; }
        }

        public static Application Instance;

        /// <summary>
        /// Update does nothing until this is true.
        /// </summary>
        public bool Initial;

        [Range(0, 100)]
        public float TimeScale = 1;

        [NonSerialized]
        public float FrameLength = 1f / 40;

        public DateTime StartTime;



        private float AccumilatedTime;

        public ApplicationState ApplicationState { get; set; }

        Queue<Action> uiActions = new Queue<Action>();

        private void Awake()
        {

            StartTime = DateTime.Now;

            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            Instance = this;

            // Compares the screen's aspect with a 480x320 reference without dividing: at
            // 1920x1080, 614400 >= 518400, so the scale follows the height, 1080/320 = 3.375;
            // narrower screens scale by width instead.
            if (Screen.width * 320 >= 480 * Screen.height)
            {
                Constants.CONTENT_SCALE = Screen.height / 320f;
            }
            else
            {
                Constants.CONTENT_SCALE = Screen.width / 480f;
            }

            ApplicationState = ApplicationState.Running;
            StartCoroutine(LoadScenes());

            //取消本地推送通知
            LocalNotification.CancelNotification(1);

        }



        IEnumerator LoadScenes()
        {
            // Yielding once makes Boot run on a later frame rather than inside Awake.
            yield return null;

            GameBoot.Instance.Boot();
        }


        IEnumerator Login()
        {

            yield return null;

            Singleton<Game>.Instance.Login();


        }

        /// <summary>
        /// The lock lets other threads queue work; the action runs on the main thread at the end of
        /// the next fixed step.
        /// </summary>
        public void BeginInvoke(Action action)
        {

            lock (uiActions)
            {
                uiActions.Enqueue(action);
            }
        }

        void Update()
        {

            if (!Initial)
            {
                return;
            }

            if (ApplicationState == ApplicationState.Stop)
                return;

            Singleton<Game>.Instance.OnRenderUpdate();


            AccumilatedTime += UnityEngine.Time.deltaTime;
            // Fixed-step accumulator. A 0.06 s frame runs 2 steps of 0.025 s and carries 0.01 s
            // forward. Each step is given RALVITIA.Time.DeltaTime, not FrameLength.
            while (AccumilatedTime >= FrameLength)
            {

                GameFrameTurn(RALVITIA.Time.DeltaTime);

                FrameCount++;

                lastUpdateTime += RALVITIA.Time.DeltaTime;

                AccumilatedTime -= FrameLength;

            }

            if (UnityEngine.Input.GetKeyDown(KeyCode.Space))
            {
                // Space toggles the shared time scale between 1 and 0.3.
                if (RALVITIA.Time.TimeScale == 1)
                {
                    RALVITIA.Time.TimeScale = 0.3f;
                }
                else
                {
                    RALVITIA.Time.TimeScale = 1;
                }
            }

        }

        void GameFrameTurn(uint deltaTime)
        {
            UpdateALLIupdate(deltaTime);

            // Count is read without the lock only as a quick skip. The drain holds the lock, and
            // since the lock is reentrant, an action that calls BeginInvoke on this thread is
            // queued and run in the same drain.
            if (uiActions.Count > 0)
            {
                lock (uiActions)
                {
                    while (uiActions.Count > 0)
                    {
                        Action action = uiActions.Dequeue();
                        action();
                    }
                }
            }

        }

        void UpdateALLIupdate(uint deltaTime)
        {

            Singleton<Game>.Instance.OnFixedUpdate(deltaTime);

        }






        /// <summary>
        /// 游戏关闭时清理.
        /// </summary>
        void OnApplicationQuit()
        {
            //执行游戏关闭前的清理工作.
            NetClient.Instance.Close();
            Debug.Log("close net sucess");
            GameConfigurations.Instance.Dispose();
            Singleton<SimpleLog>.Instance.Close();

        }

        void OnApplicationFocus(bool focus)
        {
            if (focus)
            {
                //取消本地推送通知
                LocalNotification.CancelNotification(1);

            }
            else
            {
                // A notification is scheduled only while a chest timer is running; the value is
                // read as seconds. Id 1 is the same id that is cancelled on refocus and in Awake.
                if (ChestManager.Instance.GetRemainTime() > 0)
                {
                    TimeSpan timeSpan = TimeSpan.FromSeconds(ChestManager.Instance.GetRemainTime());
                    string title = Singleton<TextManager>.Instance["TXT_00283"];
                    string msg = Singleton<TextManager>.Instance["TXT_00284"];
                    LocalNotification.SendNotification(1, timeSpan, title, msg, new Color32(0xff, 0xff, 0xff, 255), true, true, true);
                }

            }
        }
    }


};

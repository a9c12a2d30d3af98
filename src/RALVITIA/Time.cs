/*
 * Exposes frame-based timing for game logic: frame time and count from Application.Instance, a
 * cached frame length scaled by Constants.SecondToMs, Unity's time scale, and elapsed times since
 * the last ball shot and since the current small round began. ReciveMessage sets and clears the
 * round start, and MessageDispatcher calls it first for each delivered message.
 */
using UnityEngine;
using Google.Protobuf;

namespace RALVITIA{
    /// <summary>
    /// 时间类，提供了与时间相关的属性，负责处理发出来的时间
    /// </summary>
    public class Time : IGameMessageReceiver
    {
        /// <summary>
        ///  一帧时间长度
        /// </summary>
        private static uint deltaTime = 0; 

        /// <summary>
        /// 获得一帧时间       逻辑帧时间
        /// </summary>
        public static uint GetFrameTime
        {
            get
            {
                return Application.Instance.GetFrameTime; 
            }
        }

        /// <summary>
        /// 计算deltatime的时间
        /// </summary>
        public static uint DeltaTime
        {
            get
            {
                if (deltaTime == 0)
                {
                    // Computed once on first access; a result of 0 leaves the cache unset, so it
                    // is recomputed next time.
                    deltaTime = (uint)(Application.Instance.FrameLength * Constants.SecondToMs);
                }
                return deltaTime;
            }
        }

        /// <summary>
        /// 获得一帧时间       逻辑帧时间
        /// </summary>
        public static uint OneFrameTime
        {
            get
            {
                return DeltaTime;
            }
        }

        /// <summary>
        /// 获得总帧数
        /// </summary>
        public static uint FrameCount
        {
            get
            {
                return Application.Instance.FrameCount; 
            }
        }

        /// <summary>
        /// 获取或设置时间缩放
        /// </summary>
        public static float TimeScale
        {
            get
            {
                return UnityEngine.Time.timeScale;
            }
            set
            {
                UnityEngine.Time.timeScale = value;
            }
        }

        public static uint? DeltaTimeBaseOnBallShoot
        {
            get
            {
                var ball = Ball.GetBall();
                if (ball == null)
                    return null;
                var lastShootTime = ball.LastShootTime;
                if (!lastShootTime.HasValue)
                    return null;
                // Elapsed frame time since the shot, e.g. frame time 5200 and a shot at 5000 give
                // 200; null when there is no ball or no shot yet.
                return GetFrameTime - lastShootTime.Value;
            }
        }

        private static uint? lastSmallRoundStartTime = null;

        /// <summary>
        /// Null until MsgGotoFightView arrives, so round-buffered messages wait until then.
        /// </summary>
        public static uint? DeltaTimeBaseOnSmallRound
        {
            get
            {
                if (!lastSmallRoundStartTime.HasValue)
                    return null;
                else
                    return GetFrameTime - lastSmallRoundStartTime;
            }
        }

        static public void ReciveMessage(IMessage message)
        {
            switch (message.OpCode())
            {
                case OPCODE_GAME.MsgGotoFightView:
                    lastSmallRoundStartTime = GetFrameTime;
                    break;
                case OPCODE_GAME.OpStartGame:
                case OPCODE_GAME.OpStartGoalkeeping:
                case OPCODE_GAME.MsgStartShooting:
                case OPCODE_GAME.OpReadyForNextTurn:
                    // These messages clear the round start, making DeltaTimeBaseOnSmallRound null
                    // until the next MsgGotoFightView.
                    lastSmallRoundStartTime = null;
                    break;
                default:
                    break;
            }
        }


        void IGameMessageReceiver.ReciveMessage(IMessage message)
        {
            // The interface form forwards to the static method, so both paths update the same
            // static state.
            ReciveMessage(message);
        }
    }
}

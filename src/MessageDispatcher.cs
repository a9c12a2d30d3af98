/*
 * Routes incoming protobuf messages to game systems. Messages carrying a positive shot-relative or
 * round-relative timestamp are held in two sorted buffers and released by UpdateMessageQueue once
 * the matching elapsed time from RALVITIA.Time reaches them; other messages go straight to every
 * receiver in DispathchMessageInner. Other threads hand messages over through
 * DispatchAsyncMessage, and they are processed on the thread that next calls UpdateMessageQueue.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;

/// <summary>
/// 消息分发
/// </summary>
public class MessageDispatcher : Singleton<MessageDispatcher> {

    /// <summary>
    /// 这里的缓冲区是专门用来缓冲那些时间戳晚于服务器的进攻射门之前消息之后到来的消息。
    /// </summary>
    private List<IGameCoreMessage> bufferedRoundBaseMessages = new List<IGameCoreMessage>();
    /// <summary>
    /// Kept ascending by DeltaTimeBaseShoot, so the front holds the earliest message.
    /// </summary>
    private List<IGameCoreMessage> bufferedShootBasedMessages = new List<IGameCoreMessage>();

    /// <summary>
    /// 临时的异步队列
    /// </summary>
    public Queue<IMessage> messsages = new Queue<IMessage>();

    //这里的消息分发需要专门按照队列缓存
    //一种基于游戏数据的逻辑时间戳，另一种基于进攻射门之后。

    /// <summary>
    /// 分发消息
    /// </summary>
    /// <param name="message"></param>
    public void DispatchMessage(IMessage message)
    {
        IGameCoreMessage gameMsg = message as IGameCoreMessage;

        //如果是射门之后进攻消息，就按照射门之后时间戳分发
        if (gameMsg != null && gameMsg.DeltaTimeBaseShoot>0)
        {
            // A message with both timestamps positive is buffered by shot time only.
            bufferedShootBasedMessages.Add(gameMsg);
            // List.Sort is not stable, so messages with equal timestamps may be released in either
            // order.
            bufferedShootBasedMessages.Sort((first, second) =>
            {
                if (first.DeltaTimeBaseShoot < second.DeltaTimeBaseShoot)
                {
                    return -1;
                }
                else if (first.DeltaTimeBaseShoot > second.DeltaTimeBaseShoot)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            });
            // Flushing at once releases the message if its time has already passed.
            UpdateMessageQueue();
        } 
        else if (gameMsg != null && gameMsg.DeltaTimeBaseRound>0) //如果是射门之前的，另一种消息，就按照逻辑时间戳分发
        {
             bufferedRoundBaseMessages.Add(gameMsg);
             bufferedRoundBaseMessages.Sort((first, second) =>
             {
                 if (first.DeltaTimeBaseRound < second.DeltaTimeBaseRound)
                 {
                     return -1;
                 }
                 else if (first.DeltaTimeBaseRound > second.DeltaTimeBaseRound)
                 {
                     return 1;
                 }
                 else
                 {
                     return 0;
                 }
             });
            UpdateMessageQueue();
        } else
        {
            // Non-core messages, and core ones with both timestamps zero, are delivered
            // immediately.
            DispathchMessageInner(message);
        }
        
       
    }

    /// <summary>
    /// Only the two timestamp buffers are emptied; the async queue keeps its messages.
    /// </summary>
    public void ClearBufferMessage()
    {
        bufferedRoundBaseMessages.Clear();
        bufferedShootBasedMessages.Clear();
    }

    public bool HaveBufferCode(OPCODE_GAME code)
    {
        bool inRoundBuffer = bufferedRoundBaseMessages.Any(m => m.OpCode().Equals(code));

        bool inShootBuffer = bufferedShootBasedMessages.Any(m => m.OpCode().Equals(code));

        return inShootBuffer || inRoundBuffer;
    }

    private void DispathchMessageInner(IMessage message)
    {
        // Time is notified first, so a message that starts or ends a round updates the elapsed
        // time before the other receivers run.
        RALVITIA.Time.ReciveMessage(message);

        EntityManager.Instance.Action((e) => {
            e.ReciveMessage(message);
        }, e => e != null);

        CameraManager.Instance.ReciveMessage(message);
        DataCenter.Instance.ReciveMessage(message);
        SkillManager.Instance.ReciveMessage(message);
        ViewManager.Instance.DispatchMsg(message);
        Connection.Instance.ReciveMessage(message);
        EquipManager.Instance.ReciveMessage(message);
        ChestManager.Instance.ReciveMessage(message);
        SimpleLog.Instance.ReciveMessage(message);

        ItemSelecter.Instance.ReciveMessage(message);

        EmailManager.Instance.ReciveMessage(message);

        // 观战模块
        SpectatorManager.Instance.ReciveMessage(message);
        StoreManager.Instance.ReciveMessage(message);
        if(Back3DCamera.inst != null)
        {
            Back3DCamera.inst.ReciveMessage(message);
        }

    }

    public void DispatchAsyncMessage(IMessage message)
    {
        // Locked because producers may enqueue from another thread while UpdateMessageQueue drains
        // the queue.
        lock (messsages)
        {
            messsages.Enqueue(message);
        }
    }

    /// <summary>
    /// 负责刷新消息缓冲队列里面的消息。
    /// </summary>
    public void UpdateMessageQueue()
    {
        #region //异步工作线程把消息分发到自己逻辑线程上来
        lock (messsages)
        {
            while (messsages.Count > 0)
            {
                IMessage message = messsages.Dequeue();
                // DispatchMessage can call UpdateMessageQueue again; Monitor locks are re-entrant,
                // so the nested call on the same thread drains the rest of the queue without
                // deadlocking.
                this.DispatchMessage(message);
            }
        }
        #endregion

        #region   //缓冲区队列是根据“射门之前逻辑时间戳”、“射门之后时间戳”这两种方式刷新的
        if (bufferedRoundBaseMessages.Count > 0)
        {
            if (RALVITIA.Time.DeltaTimeBaseOnSmallRound.HasValue)
            {
                IGameCoreMessage gameMsg = bufferedRoundBaseMessages.First();
                // Releases messages in timestamp order while they are due: with 300 elapsed and
                // 100, 250 and 400 buffered, the first two go out and 400 waits. The elapsed time
                // is re-read on every check, so a released message that clears the round start
                // makes the comparison false and ends the loop.
                while (gameMsg.DeltaTimeBaseRound <= RALVITIA.Time.DeltaTimeBaseOnSmallRound)
                {
                    gameMsg = bufferedRoundBaseMessages.First();
                    bufferedRoundBaseMessages.Remove(gameMsg);
                    DispathchMessageInner(gameMsg);
                    if (bufferedRoundBaseMessages.Count == 0)
                        break;
                    gameMsg = bufferedRoundBaseMessages.First();
                }
            }
            
        }

        if (bufferedShootBasedMessages.Count > 0)
        {
            if(RALVITIA.Time.DeltaTimeBaseOnBallShoot.HasValue)
            {
                IGameCoreMessage gameMsg = bufferedShootBasedMessages.First();
                // Unlike the round loop, the shot-relative time is read once, so everything due at
                // this moment is released in this pass.
                uint value = RALVITIA.Time.DeltaTimeBaseOnBallShoot.Value;
                while (gameMsg.DeltaTimeBaseShoot <= value)
                {
                    gameMsg = bufferedShootBasedMessages.First();
                    bufferedShootBasedMessages.Remove(gameMsg);
                    DispathchMessageInner(gameMsg);
                    if (bufferedShootBasedMessages.Count == 0)
                        break;
                    gameMsg = bufferedShootBasedMessages.First();
                }
            }
           
        }
        #endregion

    }
}

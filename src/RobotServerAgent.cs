/*
 * Implements IServer locally by routing messages between this client and a VirtualClient opponent
 * that it creates. Messages for the opponent are handed over at once. Messages for this client
 * wait in m_MyMsgs until OnFixedUpdate passes them to the connection delegate. When one side
 * starts shooting or keeping, the opponent is told to start the opposite role.
 */
using System.Collections;
using System.Collections.Generic;
using SelveNo;
using System.Linq;
using Google.Protobuf;



public class RobotServerAgent : Singleton<RobotServerAgent>, IServer
{
    VirtualClient m_Opponent;
    Queue<IMessage> m_MyMsgs = new Queue<IMessage>();
    Queue<IMessage> m_OppMsgs = new Queue<IMessage>();

    public RobotServerAgent()
    {
        m_Opponent = new VirtualClient(this);
    }

    public VirtualClient GetVirtualOppClient()
    {
        return m_Opponent;
    }

	public void OnFixedUpdate(ConnectionDelegate cDelegate)
	{
		while (m_MyMsgs.Any())
		{
			// This client's queue is drained first, then any opponent messages, and only after
			// that does the opponent update.
			cDelegate.DidReceiveMessage(m_MyMsgs.Dequeue());
		}

		while (m_OppMsgs.Any())
		{
			m_Opponent.ReciveMessage(m_OppMsgs.Dequeue());
		}

		m_Opponent.OnUpdate();
	}

	public bool ReceiveServerMsg(IMessage message)
	{
        switch (message.OpCode())
        {
		case OPCODE_GAME.OpStartShooting:
			var ssMsg = message as StartShootingMsg;
			// The opponent keeps the robot reference data only when the message carries it;
			// otherwise that data is cleared to null.
			if (ssMsg.HaveRobotData)
			{
				m_Opponent.currentRefKeeperData = ssMsg.OppRobotData;
			}
			else
			{
				m_Opponent.currentRefKeeperData = null;
			}

			var sgMsg = new StartKeepingMsg();
			SendOppMsg(sgMsg);

			break;
		case OPCODE_GAME.OpStartGoalkeeping:

			var sgMsg1 = message as StartKeepingMsg;
			if (sgMsg1.HaveRobotData)
			{
				m_Opponent.currentRefShootData = sgMsg1.OppRobotData;
			}
			else
			{
				m_Opponent.currentRefShootData = null;
			}

			var ssMsg1 = new StartShootingMsg();
			SendOppMsg(ssMsg1);

			break;
		case OPCODE_GAME.OpRoundFinished:

			SendOppMsg(message);
			break;
        }

        // Returns false on every path, including unmatched opcodes.
        return false;
	}

	public bool ReceiveMyMsg(IMessage msg)
	{
		switch (msg.OpCode())
		{
			case OPCODE_GAME.OpSyncShootingCmd:
			case OPCODE_GAME.OpSyncShootingCmdBack:
			case OPCODE_GAME.OpSyncGkeepingCmd:
			case OPCODE_GAME.OpUseItem:
			case OPCODE_GAME.OpSelectedItem:
				m_OppMsgs.Enqueue(msg);
				m_Opponent.ReciveMessage(m_OppMsgs.Dequeue());
				break;
		}
        return false;
	}

	public void ReceiveOppMsg(IMessage msg)
	{
		switch (msg.OpCode())
		{
			case OPCODE_GAME.OpSyncShootingCmd:
			case OPCODE_GAME.OpSyncShootingCmdBack:
			case OPCODE_GAME.OpSyncGkeepingCmd:
			case OPCODE_GAME.OpRoundFinished:
			case OPCODE_GAME.OpUseItem:
			case OPCODE_GAME.OpUseSkill:
			case OPCODE_GAME.OpSyncMovingCmd:
			case OPCODE_GAME.OpSelectedItem:
            case OPCODE_GAME.OpSendemoji:
				// Only these opcodes from the opponent reach this client, and only on the next
				// OnFixedUpdate.
				m_MyMsgs.Enqueue(msg);
				break;
		}
	}


	private void SendMyMsg(IMessage msg)
	{
		m_MyMsgs.Enqueue(msg);
	}

	private void SendOppMsg(IMessage msg)
	{
		m_OppMsgs.Enqueue(msg);
		m_Opponent.ReciveMessage(m_OppMsgs.Dequeue());
	}
}

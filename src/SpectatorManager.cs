/*
 * Lazily created singleton that spawns crowd members and reacts to round results. SpectatorLoader
 * sets spectatorRoot and then runs CollectAllSpectatorTypes, which keeps about 30% of the
 * VC_SpectatorType seats at random. For each kept seat it instantiates one of four prefabs and
 * wraps the prefab's renderer in a Spectator. ReciveMessage makes every Spectator react when a
 * round goes the local player's way, and Update, called each frame by Updater, advances all their
 * animations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpectatorManager:IGameMessageReceiver
{
	public Transform spectatorRoot;
    private GameObject spectatorPrefab_boy1;
    private GameObject spectatorPrefab_boy2;
    private GameObject spectatorPrefab_girl1;
    private GameObject spectatorPrefab_girl2;
    List<VC_SpectatorType> spectaterTypes;
    List<Spectator> spectators;
    List<VC_Spectator> vc_spectators;
    static SpectatorManager instance;

    int disableChance = 70;
    int maxCount = 30;
    /// <summary>
    /// The constructor is private, so the only instance comes from Instance; the four prefabs are
    /// loaded once, here.
    /// </summary>
    SpectatorManager()
    {
        vc_spectators = new List<VC_Spectator>();
		spectators = new List<Spectator>();
		spectaterTypes = new List<VC_SpectatorType>();
        spectatorPrefab_boy1 = ResourceManager.Instance.Load<GameObject>("SpectatorCustomization/Spectator_boy1");
        spectatorPrefab_boy2 = ResourceManager.Instance.Load<GameObject>("SpectatorCustomization/Spectator_boy2");
        spectatorPrefab_girl1 = ResourceManager.Instance.Load<GameObject>("SpectatorCustomization/Spectator_girl1");
        spectatorPrefab_girl2 = ResourceManager.Instance.Load<GameObject>("SpectatorCustomization/Spectator_girl2");
    }
	
	public void ReciveMessage(Google.Protobuf.IMessage message)
	{
		OPCODE_GAME opcode = message.OpCode();
		switch (opcode)
		{
			case OPCODE_GAME.OpRoundFinished:
				SelveNo.RoundFinishedMsg msg = message as SelveNo.RoundFinishedMsg;
				// A goal while the local player shoots, or a save while they keep goal; for any
				// other outcome no spectator reacts.
				if ((msg.RoundRet.IsGoal && Player.GetMyPlayer().IsShooter) || (!msg.RoundRet.IsGoal && Player.GetMyPlayer().IsKeeper))
				{
					for (int i = 0 ; i < spectators.Count ; i++)
					{
						spectators[i].TurnResult(true);
					}	
				}
				break;
		}
	}
   
    public static SpectatorManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SpectatorManager();
            }
            return instance;
        }
    }

    public IEnumerator CollectAllSpectatorTypes()
    {
        // spectatorRoot must already be set by SetLoader.
        VC_SpectatorType[] temp = spectatorRoot.GetComponentsInChildren<VC_SpectatorType>();
        spectaterTypes.AddRange(temp);
        int count = 0;
        for (int i = 0 ; i < spectaterTypes.Count ; i++)
        {
            // Integer Range(0, 100) yields 0 to 99, so each seat is disabled with odds of 70 in
            // 100.
            if (UnityEngine.Random.Range(0, 100) < disableChance)
            {
                spectaterTypes[i].gameObject.SetActive(false);
            }
            else
            {
                // After every 30 spawned seats the coroutine yields one frame; disabled seats are
                // not counted.
                if (maxCount <= count)
                {
                    count = 0;
                    yield return null;
                }
                count++;
                // Floored float Range(0, 3.9f) gives 0, 1, 2 or 3.
                spectaterTypes[i].imageType = (ImageType)Mathf.Floor(UnityEngine.Random.Range(0, 3.9f));
                GameObject spectator = null;
                switch (spectaterTypes[i].imageType)
                {
                    case ImageType.boy1:
                        spectator = MonoBehaviour.Instantiate(spectatorPrefab_boy1);
                        break;
                    case ImageType.boy2:
                        spectator = MonoBehaviour.Instantiate(spectatorPrefab_boy2);
                        break;
                    case ImageType.girl1:
                        spectator = MonoBehaviour.Instantiate(spectatorPrefab_girl1);
                        break;
                    case ImageType.girl2:
                        spectator = MonoBehaviour.Instantiate(spectatorPrefab_girl2);
                        break;
                    // Max skips the seat without spawning anything; count has already been
                    // incremented.
                    case ImageType.Max:
                        continue;
                }
				spectator.transform.SetParent(spectaterTypes[i].transform, false);
				spectator.transform.localPosition = Vector3.zero;
				spectator.transform.localScale = Vector3.one;
				// The seat itself is enlarged to 1.3, while the spawned child keeps unit scale.
				spectaterTypes[i].transform.localScale = Vector3.one * 1.3f;
				Renderer rnd = spectator.GetComponentInChildren<Renderer>();
				// A seat whose prefab has no Renderer gets a model but no Spectator, so it is
				// never animated.
				if (rnd != null)
				{
					Spectator s = new Spectator(rnd, spectaterTypes[i]);
					spectators.Add(s);
				}
            }
        }
    }
	public void SetLoader(SpectatorLoader spectatorLoader, Transform transform)
	{
		spectatorRoot = transform;
	}

    public void Update(float deltatime, float totalTime)
    {
		for(int i = 0 ; i < spectators.Count; i++)
		{
			spectators[i].Update(deltatime, totalTime);
		}
    }
}

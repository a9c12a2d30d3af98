// Stand-in for the game server's match referee against a robot, with the rules of the client's offline
// SinglePlayerSever: the player shoots first, turns alternate, five shots each then sudden death, and the match
// ends as soon as one side cannot be caught. The robot's moves are made on the client by RobotServerAgent.
using System.Linq;
using Google.Protobuf;
using SelveNo;

namespace GameServer
{
    public class Match
    {
        const int RoundCount = 5;
        static readonly uint[] RobotSkills = { 1, 6 };

        public readonly StadiumItem Stadium;
        public readonly PlayerData Robot;
        public readonly uint EntryFee;
        public bool Started;

        // Index 0 is the player, 1 the robot.
        readonly int[] score = new int[2];
        readonly int[] shootTimes = new int[2];
        int shooter;
        bool turnOpen;

        public Match(StadiumItem stadium, uint entryFee, uint playerFans)
        {
            Stadium = stadium;
            EntryFee = entryFee;
            var dice = Shop.Dice;
            bool female = dice.Next(2) == 0;
            uint grade = (uint)dice.Next((int)stadium.MinRobotLv, (int)stadium.MaxRobotLv + 1);
            int stat = 10 + 3 * (int)grade;
            Robot = new PlayerData
            {
                Id = 0,
                IsRobot = true,
                Energy = 0,
                EnergyRemainTime = 2000,
                Fans = (uint)System.Math.Max(stadium.FansRequirement, (long)playerFans + dice.Next(-50, 51)),
                Gender = female ? "female" : "male",
                HeadIcon = (female ? "Icon_AvatarFemale" : "Icon_AvatarMale") + dice.Next(1, 4),
                Nickname = Catalog.RobotNames[dice.Next(Catalog.RobotNames.Length)],
                RobotGrade = grade,
                // Dressed as a new player is, so that the client builds its model from what it wears.
                BaseFacade = new Account().Face,
                EquipDatas = { Catalog.StartWorn.Select(id => new IsEquipingData { Id = id, Rank = 1 }) },
                Attributes = new FinalAttrAndAbility
                {
                    Power = stat, Reaction = stat, Accuracy = stat, LeftCurl = stat, RightCurl = stat, Elevation = stat,
                    Diving = stat, Endurance = stat, BallHolding = stat, PassionIncrease = 5,
                    // A shooting skill and a keeping skill for VirtualClient to use, a level up each ten grades.
                    Abilitys = { RobotSkills.Select(id => new AbilityInfo { Id = id, Lv = (int)System.Math.Min(5, 1 + grade / 10) }) }
                }
            };
        }

        public static uint RobotMask = Account.Mask(PLAYER_DATA.PpIsRobot, PLAYER_DATA.PpEnergy, PLAYER_DATA.PpEnergyRemainTime,
            PLAYER_DATA.PpFans, PLAYER_DATA.PpGender, PLAYER_DATA.PpHeadicon, PLAYER_DATA.PpNickname, PLAYER_DATA.PpGrade,
            PLAYER_DATA.PpAttributes, PLAYER_DATA.PpEquipments);

        public int MyScore
        {
            get { return score[0]; }
        }

        public int OppScore
        {
            get { return score[1]; }
        }

        // The intro is over: scores are cleared and the player's first shot starts.
        public IMessage Begin()
        {
            shooter = 1;
            score[0] = score[1] = 0;
            shootTimes[0] = shootTimes[1] = 0;
            return NextTurn();
        }

        // Scores the running turn from the result the client sends: a shooting result while the player shoots, a
        // keeping result while the robot shoots; anything else, or a second result, is not scored.
        public RoundFinishedMsg Score(bool playerShot, bool isGoal)
        {
            if (!turnOpen || (shooter == 0) != playerShot)
            {
                return null;
            }
            turnOpen = false;
            if (isGoal)
            {
                score[shooter]++;
            }
            return new RoundFinishedMsg { RoundRet = new RoundResult { IsGoal = isGoal, MyScore = (uint)score[0], OppScore = (uint)score[1] } };
        }

        // Starts the next turn; null while a turn runs or once the match is over.
        public IMessage NextTurn()
        {
            if (turnOpen || Over)
            {
                return null;
            }
            shooter = shooter == 0 ? 1 : 0;
            shootTimes[shooter]++;
            turnOpen = true;
            int pos = (int)Stadium.KickSpotList[Shop.Dice.Next(Stadium.KickSpotList.Count)];
            if (shooter == 0)
            {
                return new StartShootingMsg { ShooterPos = pos };
            }
            return new StartKeepingMsg { ShooterPos = pos };
        }

        // Over between turns when one side leads by more than the other has shots left (past five shots each, a
        // side has one shot left only while it is a shot behind).
        public bool Over
        {
            get
            {
                int playerLeft = RoundCount > shootTimes[0] ? RoundCount - shootTimes[0] : (shootTimes[1] > shootTimes[0] ? 1 : 0);
                int robotLeft = RoundCount > shootTimes[1] ? RoundCount - shootTimes[1] : (shootTimes[0] > shootTimes[1] ? 1 : 0);
                return !turnOpen && (score[0] > score[1] + robotLeft || score[1] > score[0] + playerLeft);
            }
        }

        public bool PlayerWon
        {
            get { return score[0] > score[1]; }
        }

        // The fans a result is worth, as VC_Result.CalFansByMatchResult works it out: more for beating a bigger
        // side, less for losing to one, and at least one either way.
        public int FansChange(bool won, int myFans, int oppFans)
        {
            float gap = oppFans > myFans ? 1.5f : -1.5f;
            float root = (float)System.Math.Sqrt(System.Math.Abs(myFans - oppFans));
            if (won)
            {
                int win = (int)(Stadium.FansWinNum + gap * root);
                return System.Math.Max(1, System.Math.Min(win, (int)Stadium.FansWinNum * 2));
            }
            int loss = (int)((-(float)Stadium.FansWinNum + gap * root) / Stadium.WinLossRatio);
            return System.Math.Min(-1, System.Math.Max(loss, -(int)Stadium.FansWinNum * 2));
        }
    }
}

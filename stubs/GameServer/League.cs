// Stand-in for the game server's weekly league: the league table (League.csv), a group of the league's MaxPlayer
// players around the player's fans, places by fans, and the settlement that moves the player up or down.
using System.Linq;
using SelveNo;

namespace GameServer
{
    public static class League
    {
        public static LeagueConfigsMsg Configs()
        {
            var msg = new LeagueConfigsMsg();
            foreach (var l in Catalog.Leagues)
            {
                var data = new LeagueData
                {
                    LeagueLv = (uint)l.Id,
                    PerGroupMaxCount = l.MaxPlayer,
                    PerGroupUpPos = l.UpPos,
                    PerGroupDownPos = l.DownPos,
                    ChestRewardBuff = l.RewardBenefit,
                    Name = l.Name,
                    Icon = l.Icon,
                    SettleTime = Clock.ToWeekEnd,
                    Week = 1
                };
                // The top three win a league chest of the league's level.
                data.Rewards.Add(new LeagueRewardData { StartPos = 1, EndPos = 3, ChestLvId = (uint)l.Id, ChestId = Catalog.LeagueChest, ChestLv = l.Id });
                msg.Configs.Add(data);
            }
            return msg;
        }

        // The other members of the group: robots whose fans lie around the player's, ten apart, so that a match won
        // or lost moves the player a place or so.
        public static void NewGroup(Account a)
        {
            a.LeagueGroup.Clear();
            for (int i = 1; i < Catalog.League(a.LeagueLv).MaxPlayer; i++)
            {
                a.LeagueGroup.Add(new LeagueSameOfGroupPlayerData
                {
                    Fans = System.Math.Max(0, (int)a.Fans + 10 * (i - 4)),
                    HeadIcon = (i % 2 == 0 ? "Icon_AvatarMale" : "Icon_AvatarFemale") + (1 + i % 3),
                    Nickname = Catalog.RobotNames[i % Catalog.RobotNames.Length],
                    Club = "FC " + Catalog.RobotNames[(i + 3) % Catalog.RobotNames.Length],
                    Nation = Catalog.Nations[i % Catalog.Nations.Length]
                });
            }
        }

        // Place 1 has the most fans; the player goes before members with as many fans.
        public static int Place(Account a)
        {
            return 1 + a.LeagueGroup.Count(p => p.Fans > a.Fans);
        }

        public static LeagueGroupMsg Group(Account a)
        {
            var msg = new LeagueGroupMsg
            {
                LeagueLv = (uint)a.LeagueLv,
                LastLeagueLv = (uint)a.LastLeagueLv,
                LastFans = a.LastFans,
                LastPlace = a.LastPlace,
                CurrentPlace = Place(a),
                RemainSettleTime = Clock.ToWeekEnd
            };
            var me = new LeagueSameOfGroupPlayerData { Fans = (int)a.Fans, HeadIcon = a.HeadIcon, Nickname = a.Nickname, Club = "FC " + a.Nickname, Nation = "GB" };
            var all = a.LeagueGroup.Select(p => p.Clone()).Concat(new[] { me }).OrderByDescending(p => p.Fans).ThenBy(p => p == me ? 0 : 1).ToList();
            for (int i = 0; i < all.Count; i++)
            {
                all[i].Place = i + 1;
                msg.Players.Add(all[i]);
            }
            return msg;
        }

        // Ends the week: the top UpPos places go up a league, the last DownPos places go down, and a new group is
        // drawn; a reward chest for the top places is mailed.
        public static LeagueSettledMsg Settle(Account a)
        {
            var row = Catalog.League(a.LeagueLv);
            int place = Place(a);
            a.LastLeagueLv = a.LeagueLv;
            a.LastPlace = place;
            a.LastFans = (int)a.Fans;
            if (place <= row.UpPos && a.LeagueLv < Catalog.Leagues.Max(l => l.Id))
            {
                a.LeagueLv++;
            }
            else if (place > row.MaxPlayer - row.DownPos && a.LeagueLv > 1)
            {
                a.LeagueLv--;
            }
            if (place <= 3)
            {
                a.AddMail("League reward", "You finished the week in place " + place + ".", new EmailAttachment { ChestId = Catalog.LeagueChest, ChestLv = a.LastLeagueLv, ChestCount = 1 });
            }
            NewGroup(a);
            return new LeagueSettledMsg { Succeeded = true, Group = Group(a) };
        }
    }
}

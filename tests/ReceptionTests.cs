/*
 * Drives one Rc against a ReceptionServer for each reception request and checks that Rc's state
 * changes only on Update and follows the server's answer. Both sides start from the same data: two
 * gifts, friends 1 to 3, slots 5 and 0, and 10 Golds on Rc. Refused requests must leave that data
 * as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MMO.Client.Unity.Operations;
using MMO.Client.Unity.Reseption;
using MMO.Common;
using MMO.Common.Utils;
using Network;
using Xunit;

// Rc.Instance is one per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MMO.Client.Tests
{
    public class ReceptionTests
    {
        private readonly ReceptionServer m_server = new ReceptionServer();
        private readonly Rc m_rc;

        public ReceptionTests()
        {
            m_server.Gifts = new[] { Gift("coins", 100), Gift("money", 5) };
            m_server.Friends = new List<int> { 1, 2, 3 };
            m_server.Slots = new List<int> { 5, 0 };
            m_rc = new Rc(m_server);
            m_rc.Golds = 10;
            // Rc gets its own FriendInfo objects built from the ids, not the server's list.
            m_rc.Friends = m_server.Friends.Select(id => new FriendInfo { id = id }).ToList();
            m_rc.VehicleSlots = new List<int> { 5, 0 };
        }

        private static Table Gift(string type, int count)
        {
            return new Table { { "type", type }, { "count", count } };
        }

        [Fact]
        public void DailyBonusListLandsOnTheNextUpdateAndReplacesRcLists()
        {
            m_server.Bonuses = new[] { new Table { { "day", 1 } }, new Table { { "day", 2 } } };
            m_rc.Bonuses = new List<Table>();
            IOperationHandler answered = null;
            var handler = Cl2Rc_GetDailyBonus.SendRequest(m_rc, (h, ret) => answered = ret == EOpRet.RET_OK ? h : null);
            // The server has already answered, but nothing has changed yet, because the handler's
            // OnStart waits for Update.
            Assert.Empty(m_rc.Bonuses);

            m_rc.Update();
            Assert.Same(handler, answered);
            // The reply replaces Rc.Bonuses with the server's two tables instead of adding to the
            // empty list.
            Assert.Equal(new[] { 1, 2 }, m_rc.Bonuses.Select(b => (int) b["day"]));
            Assert.Equal(m_server.Gifts, m_rc.Gifts);
        }

        [Fact]
        public void PickupAddsCoinsToGoldsAndMoneyToMoney()
        {
            Cl2Rc_TryToPickupDailyBonus.SendRequest(m_rc);
            m_rc.Update();
            // Gift 0 is 100 coins, so Golds goes from 10 to 110; the server reports next gift 1,
            // and LastPickedGift is expected to be 0.
            Assert.Equal(110, m_rc.Golds);
            Assert.Equal(0, m_rc.LastPickedGift);
            // The server puts the next pickup a day ahead and reports the minutes left rounded up,
            // so Rc's pickup time should land about a day from now.
            Assert.InRange(m_rc.AvaliablePickupGiftTime, DateTime.UtcNow.AddHours(23.9), DateTime.UtcNow.AddDays(1.01));

            // Clearing the wait lets the second pickup through, which hands out gift 1, worth 5
            // money.
            m_server.NextPickupTime = DateTime.UtcNow;
            Cl2Rc_TryToPickupDailyBonus.SendRequest(m_rc);
            m_rc.Update();
            Assert.Equal(5, m_rc.Money);
            Assert.Equal(1, m_rc.LastPickedGift);
        }

        [Fact]
        public void WeekRankingMovesEqualXpUp()
        {
            // bob and cid tie at 500, and OrderByDescending keeps their order, so cid is third;
            // the test expects one of the tied entries to move up to key 501 in TopPlayers.
            m_server.WeekXp = new Dictionary<string, int> { { "ann", 900 }, { "bob", 500 }, { "cid", 500 } };
            m_server.PlayerName = "cid";
            Cl2Rc_GetWeekEventData.SendRequest(m_rc);
            m_rc.Update();

            var week = Rc.Instance.WeekXpEvent;
            Assert.Equal(new[] { 500, 501, 900 }, week.TopPlayers.Keys);
            Assert.Equal("ann", week.TopPlayers[900]);
            Assert.Equal(3, week.SelfPosition);
            Assert.Equal(500, week.SelfXp);
        }

        [Fact]
        public void RemoveFriendDropsItFromRc()
        {
            Cl2Rc_RemoveFriend.SendRequest(m_rc, 2);
            m_rc.Update();
            Assert.Equal(new[] { 1, 3 }, m_rc.Friends.Select(f => f.id));
        }

        [Fact]
        public void RewardedAdStartsWithAFreshTokenAndFinishesWithIt()
        {
            var first = Cl2Rc_StartRevardedAds.SendRequest(m_rc);
            var second = Cl2Rc_StartRevardedAds.SendRequest(m_rc);
            // Each start sends its own token, and the server keeps the options, "u" here, under
            // that token.
            Assert.NotEqual(first.Request.m_token, second.Request.m_token);
            Assert.Equal("u", m_server.StartedAds[first.Request.m_token]);

            Cl2Rc_FinishRevardedAds.SendRequest(m_rc, first.Request.m_token);
            m_rc.Update();
            // Only the finished token moves to FinishedAds; the second ad stays in StartedAds.
            Assert.Equal(new[] { first.Request.m_token }, m_server.FinishedAds);
        }

        [Fact]
        public void MigrationHandsTheAccountToRc()
        {
            m_server.Accounts["gp-7"] = new Table
            {
                { "guid", "g-7" }, { "name", "Sam" }, { "coins", 300 }, { "money", 40 }, { "xp", 1200 }, { "vehicles", new[] { 3, 8 } },
            };
            m_server.Accounts["gp-8"] = new Table { { "guid", "g-8" } };
            Cl2Rc_TryMigrate.SendRequest(m_rc, default(EGamePlatfrom), "gp-7", "device-1");
            m_rc.Update();

            Assert.Equal("g-7", m_rc.UserGuid);
            Assert.Equal("Sam", m_rc.UserName);
            Assert.Equal(new[] { 300, 40, 1200 }, new[] { m_rc.Golds, m_rc.Money, m_rc.Xp });
            Assert.Equal(new[] { 3, 8 }, m_rc.Vehicles);
        }

        [Fact]
        public void BuyingSlotsAddsThem()
        {
            Cl2Rc_TryToBuySlot.SendRequest(m_rc, "tank");
            Cl2Rc_TryToBuySlot.SendRequest(m_rc, "tank");
            m_rc.Update();
            // Each buy makes the server append a 0 slot and return the full array, so after two
            // buys Rc holds 5, 0, 0, 0.
            Assert.Equal(new[] { 5, 0, 0, 0 }, m_rc.VehicleSlots);
        }

        [Fact]
        public void ChangingSlotPutsTheVehicleInIt()
        {
            Cl2Rc_TryToChangeSlot.SendRequest(m_rc, 7, 1);
            m_rc.Update();
            Assert.Equal(new[] { 5, 7 }, m_rc.VehicleSlots);
        }

        [Fact]
        public void RefusalsChangeNoBalanceOrList()
        {
            // With NextGift 2 and the pickup 30 minutes away, the server answers TooEarly with
            // next gift 2 and 30 minutes left.
            m_server.NextGift = 2;
            m_server.NextPickupTime = DateTime.UtcNow.AddMinutes(30);
            Cl2Rc_TryToPickupDailyBonus.SendRequest(m_rc);
            // Friend 9 is not in the list, slot 2 is out of range for two slots, and "nobody" has
            // no account, so all three are refused.
            Cl2Rc_RemoveFriend.SendRequest(m_rc, 9);
            Cl2Rc_TryToChangeSlot.SendRequest(m_rc, 7, 2);
            Cl2Rc_TryMigrate.SendRequest(m_rc, default(EGamePlatfrom), "nobody", "device-1");
            m_rc.Update();

            Assert.Equal(10, m_rc.Golds);
            // LastPickedGift is expected to be 1 when the server reports next gift 2, just as it
            // was 0 for next gift 1 in the pickup test.
            Assert.Equal(1, m_rc.LastPickedGift);
            Assert.InRange(m_rc.AvaliablePickupGiftTime, DateTime.UtcNow.AddMinutes(29), DateTime.UtcNow.AddMinutes(31));
            Assert.Equal(new[] { 1, 2, 3 }, m_rc.Friends.Select(f => f.id));
            Assert.Equal(new[] { 5, 0 }, m_rc.VehicleSlots);
            // Nothing set UserGuid before, and the failed migration leaves it unset.
            Assert.Null(m_rc.UserGuid);
        }
    }
}

// Stand-in for the network and for the reception and game servers, which are not part of this
// client: each server answers from the data in its public fields.
using System;
using System.Collections.Generic;
using System.Linq;
using MMO.Client.Unity;
using MMO.Client.Unity.Skeleton;
using MMO.Common;
using MMO.Common.Operations;
using MMO.Common.Utils;

namespace Network
{
    public interface IServer
    {
        void Connect(ClBasePeer peer);

        /// <summary>
        /// Answers one request by filling its response.
        /// </summary>
        void Handle(byte type, object request, object response);
    }

    /// <summary>
    /// The reception server with one player's account.
    /// </summary>
    public class ReceptionServer : IServer
    {
        public Table Variables = new Table();
        public Table[] Bonuses = new Table[0];
        public Table[] Gifts = new Table[0];
        public int NextGift;
        public DateTime NextPickupTime;
        public string PlayerName;
        public Dictionary<string, int> WeekXp = new Dictionary<string, int>();
        public List<int> Friends = new List<int>();
        public List<int> Slots = new List<int>();
        /// <summary>
        /// The player's other accounts by platform id, under the keys Rc.OnMigrate reads.
        /// </summary>
        public Dictionary<string, Table> Accounts = new Dictionary<string, Table>();
        /// <summary>
        /// Options by token for ads started and not finished.
        /// </summary>
        public Dictionary<string, string> StartedAds = new Dictionary<string, string>();
        public List<string> FinishedAds = new List<string>();
        public DateTime UpgradeEndTime;

        public void Connect(ClBasePeer peer)
        {
        }

        public void Handle(byte type, object request, object response)
        {
            switch (type)
            {
                case Cl2Rc_GetServerVariables.EType:
                {
                    var r = (Cl2Rc_GetServerVariables.Response) response;
                    r.m_variables = new Table();
                    foreach (string name in ((Cl2Rc_GetServerVariables.Request) request).m_variables)
                    {
                        if (Variables.ContainsKey(name))
                            r.m_variables[name] = Variables[name];
                    }
                    break;
                }
                case Cl2Rc_GetDailyBonus.EType:
                {
                    var r = (Cl2Rc_GetDailyBonus.Response) response;
                    r.m_bonuses = Bonuses;
                    r.m_gifts = Gifts;
                    break;
                }
                case Cl2Rc_TryToPickupDailyBonus.EType:
                {
                    var r = (Cl2Rc_TryToPickupDailyBonus.Response) response;
                    if (DateTime.UtcNow < NextPickupTime)
                    {
                        r.m_result = EPickupDailyResult.TooEarly;
                    }
                    else
                    {
                        Table gift = Gifts[NextGift % Gifts.Length];
                        r.m_result = EPickupDailyResult.Ok;
                        r.m_giftType = (string) gift["type"];
                        r.m_giftCount = (int) gift["count"];
                        NextGift++;
                        NextPickupTime = DateTime.UtcNow.AddDays(1);
                    }
                    r.m_nextGift = NextGift;
                    r.m_minutesLeftToPickupGift = (int) Math.Ceiling((NextPickupTime - DateTime.UtcNow).TotalMinutes);
                    break;
                }
                case Cl2Rc_GetWeekEventData.EType:
                {
                    var r = (Cl2Rc_GetWeekEventData.Response) response;
                    var ranking = WeekXp.OrderByDescending(p => p.Value).ToList();
                    r.m_topNames = new Table();
                    r.m_topXp = new Table();
                    for (int place = 1; place <= ranking.Count && place <= 10; place++)
                    {
                        r.m_topNames[place] = ranking[place - 1].Key;
                        r.m_topXp[place] = ranking[place - 1].Value;
                    }
                    r.m_selfPosition = ranking.FindIndex(p => p.Key == PlayerName) + 1;
                    r.m_selfXp = r.m_selfPosition > 0 ? WeekXp[PlayerName] : 0;
                    break;
                }
                case Cl2Rc_RemoveFriend.EType:
                    ((Cl2Rc_RemoveFriend.Response) response).m_result = Friends.Remove(((Cl2Rc_RemoveFriend.Request) request).m_id);
                    break;
                case Cl2Rc_TryToBuySlot.EType:
                    Slots.Add(0);
                    ((Cl2Rc_TryToBuySlot.Response) response).m_slots = Slots.ToArray();
                    break;
                case Cl2Rc_TryToChangeSlot.EType:
                {
                    var q = (Cl2Rc_TryToChangeSlot.Request) request;
                    var r = (Cl2Rc_TryToChangeSlot.Response) response;
                    r.m_success = q.m_slotNumber >= 0 && q.m_slotNumber < Slots.Count;
                    if (r.m_success)
                        Slots[q.m_slotNumber] = q.m_vehicleId;
                    r.m_slots = Slots.ToArray();
                    break;
                }
                case Cl2Rc_TryMigrate.EType:
                {
                    var r = (Cl2Rc_TryMigrate.Response) response;
                    Table account;
                    r.m_bSuccess = Accounts.TryGetValue(((Cl2Rc_TryMigrate.Request) request).m_platfromId, out account);
                    if (r.m_bSuccess)
                    {
                        r.m_userGuid = (string) account["guid"];
                        r.m_userName = (string) account["name"];
                        r.m_userCoins = (int) account["coins"];
                        r.m_userMoney = (int) account["money"];
                        r.m_userXp = (int) account["xp"];
                        r.m_userVehicles = (int[]) account["vehicles"];
                    }
                    break;
                }
                case Cl2Rc_StartRevardedAds.EType:
                {
                    var q = (Cl2Rc_StartRevardedAds.Request) request;
                    StartedAds[q.m_token] = q.m_options;
                    break;
                }
                case Cl2Rc_FinishRevardedAds.EType:
                {
                    string token = ((Cl2Rc_FinishRevardedAds.Request) request).m_token;
                    if (StartedAds.Remove(token))
                        FinishedAds.Add(token);
                    break;
                }
                case Cl2Rc_TryEndUpgrade.EType:
                    ((Cl2Rc_TryEndUpgrade.Response) response).m_success =
                        ((Cl2Rc_TryEndUpgrade.Request) request).m_finishNow || DateTime.Now >= UpgradeEndTime;
                    break;
            }
        }
    }

    /// <summary>
    /// The game server: it keeps what it is sent and replicates drops to the connected client.
    /// </summary>
    public class GameServer : IServer
    {
        private NetGame m_game;

        public int VehicleId;
        public int Respawns;
        public Dictionary<string, Cl2Sv_ChangeAiState.Request> AiStates = new Dictionary<string, Cl2Sv_ChangeAiState.Request>();

        public void Connect(ClBasePeer peer)
        {
            m_game = (NetGame) peer;
        }

        public void Handle(byte type, object request, object response)
        {
            switch (type)
            {
                case Cl2Sv_TryToChangeVehicle.EType:
                    VehicleId = ((Cl2Sv_TryToChangeVehicle.Request) request).m_vehicleId;
                    break;
                case Cl2Sv_TryToRespawn.EType:
                    Respawns++;
                    break;
                case Cl2Sv_ChangeAiState.EType:
                {
                    var q = (Cl2Sv_ChangeAiState.Request) request;
                    AiStates[q.m_itemId] = q;
                    break;
                }
            }
        }

        /// <summary>
        /// Replicates an item that dropped in the world to the client.
        /// </summary>
        public void ReplicateDrop(string id, byte dropType, int dropCount)
        {
            m_game.OnItemReplicated(id, EItemType.Drop, null, new Table { { "dropType", dropType }, { "dropCount", dropCount } });
        }
    }
}

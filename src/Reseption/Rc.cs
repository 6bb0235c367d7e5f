/*
 * Rc extends ClBasePeer with the player's account fields, which reply handlers and OnMigrate set,
 * and an UpgradeManager that is stepped after each batch of replies. The constructor stores the
 * newest Rc in the static Instance, so a later Rc replaces it. Friends and VehicleSlots start
 * empty, while Vehicles, Bonuses, Gifts, WeekXpEvent and ActiveUpgrade start null.
 */
using System;
using System.Collections.Generic;
using MMO.Common;
using MMO.Common.Utils;
using Network;

namespace MMO.Client.Unity.Reseption
{
    /// <summary>
    /// The upgrade in progress; Rc.ActiveUpgrade is null when there is none, which a successful
    /// Cl2Rc_TryEndUpgrade reply sets.
    /// </summary>
    public class ActiveUpgrade
    {
        public EUpgradeType UpgradeType { get; set; }

        public string ItemId { get; set; }
    }

    /// <summary>
    /// The connection to the reception server and the player's account as its replies leave it.
    /// </summary>
    public class Rc : ClBasePeer
    {
        public Rc(IServer server) : base(server)
        {
            Instance = this;
            UpgradeManager = new UpgradeManager(this);
            Friends = new List<FriendInfo>();
            VehicleSlots = new List<int>();
        }

        public static Rc Instance { get; private set; }

        public UpgradeManager UpgradeManager { get; private set; }

        public string UserGuid { get; set; }

        public string UserName { get; set; }

        public int Golds { get; set; }

        public int Money { get; set; }

        public int Xp { get; set; }

        public List<int> Vehicles { get; set; }

        public List<int> VehicleSlots { get; set; }

        public List<FriendInfo> Friends { get; set; }

        public List<Table> Bonuses { get; set; }

        public List<Table> Gifts { get; set; }

        public int LastPickedGift { get; set; }

        public DateTime AvaliablePickupGiftTime { get; set; }

        public WeekXpEvent WeekXpEvent { get; set; }

        public ActiveUpgrade ActiveUpgrade { get; set; }

        public void ChangeSlot(int[] slots)
        {
            // Replaces the list with a copy of the array rather than editing the old list, so a
            // list read earlier keeps its old slots.
            VehicleSlots = new List<int>(slots);
        }

        /// <summary>
        /// Takes over the migrated account that Cl2Rc_TryMigrate packs.
        /// </summary>
        public void OnMigrate(Table data)
        {
            UserGuid = (string) data["guid"];
            UserName = (string) data["name"];
            // The account's coins go to Golds. A missing key throws KeyNotFoundException and a
            // value of another type throws InvalidCastException, leaving the fields set before
            // that point already changed.
            Golds = (int) data["coins"];
            Money = (int) data["money"];
            Xp = (int) data["xp"];
            Vehicles = new List<int>((int[]) data["vehicles"]);
        }

        public override void Update()
        {
            // Replies are applied first, so UpgradeManager.Update sees this frame's changes, such
            // as an ActiveUpgrade cleared by a finished upgrade.
            base.Update();
            UpgradeManager.Update();
        }
    }
}
